namespace BroadWorksSchema.Release.R14 {
}
