/*
 * Names three Switch keys, valued 0 to 2 in declaration order.
 */
namespace Brivevan.Cs.App.Zydesk {
    
    public enum Switch {
        pictureFilePath,
        pictureFileNaming,
        dialUsingQueueNumberEnable
    }
}
