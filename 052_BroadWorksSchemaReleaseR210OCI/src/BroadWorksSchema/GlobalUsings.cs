// Joins of the generated schema files (not generated): some OCI classes name types that the
// generated files hold in another release namespace, and some files import a namespace that
// holds nothing in this assembly.
global using BroadWorksSchema.Release.R14;
global using BroadWorksSchema.Release.R17_0;
global using BroadWorksSchema.Release.R17_sp4;

namespace Brivevan.Cs.Mod.BroadWorks { }
