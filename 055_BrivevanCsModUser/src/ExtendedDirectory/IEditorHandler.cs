/*
 * Handler contract with one method each for load, save and cancel, all taking
 * DirUserEditor.DirUserEventArgs.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory
{
    public interface IEditorHandler
    {
        void OnUserLoad(object sender, DirUserEditor.DirUserEventArgs e);

        void OnUserSave(object sender, DirUserEditor.DirUserEventArgs e);

        void OnUserCancel(object sender, DirUserEditor.DirUserEventArgs e);
    }
}
