/*
 * Tracks call recordings per phone number and turns them into a mailed zip. Record and
 * RecordingStopped toggle per-number flags. SaveRecording and TerminateRecording hand work to pool
 * threads, where waitMove renames the single shared wave file into a numbered part file. On
 * termination the parts are zipped, the user is asked in a modal form for a message, a
 * SendRecordingTask is scheduled, and the parts and the per-number state are removed.
 * SendRecording does nothing until SetWaveFileLocation has set the directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.Plugins.OperatorSoftphone{
public class SoftphoneCallRecorder{

    private string waveFileDir;
    private string waveFileLocation;
    IMailClient mailClient;
    BackgroundScheduler scheduler;
    public event EventHandler RecorderFormShownChanged;
    private LanguageConfig langconf;
    /// <summary>
    /// True while the message form is open; other threads read it, so it is set and cleared around
    /// ShowDialog.
    /// </summary>
    private bool callRecorderFormShown = false;
    /// <summary>
    /// Per-number state, keyed by the result of GetNumber: how many part files have been moved for
    /// that call so far.
    /// </summary>
    private Dictionary<string, int> curFileCnt = new Dictionary<string, int>();
    /// <summary>
    /// Whether recording is currently switched on for that number.
    /// </summary>
    private Dictionary<string, bool> recordPressed = new Dictionary<string, bool>();
    /// <summary>
    /// Whether a stopped recording is waiting to be zipped and sent.
    /// </summary>
    private Dictionary<string, bool> recordingReady = new Dictionary<string, bool>();
    /// <summary>
    /// Comma-separated receiver lists passed unchanged to SendRecordingTask; an empty list means
    /// that mail is not sent.
    /// </summary>
    private string recordingReceiver = "";
    private string notificationReceiver = "";

    public SoftphoneCallRecorder(IMailClient mailClient, BackgroundScheduler backgroundScheduler, LanguageConfig langconf) {
        this.langconf = langconf;
        this.mailClient = mailClient;
        scheduler = backgroundScheduler;
    }

    public void SetWaveFileLocation(string value) {
        waveFileLocation = value;
        // The directory is everything up to and including the last backslash, so "C:\rec\call.wav"
        // gives "C:\rec\". Every file already in it is deleted, which clears part files left from
        // earlier runs.
        waveFileDir = waveFileLocation.Substring(0, waveFileLocation.LastIndexOf('\\') + 1);
        Directory.CreateDirectory(waveFileDir);
        foreach (string filePath in Directory.GetFiles(waveFileDir)) {
            File.Delete(filePath);
        }
    }

    public string NotificationReceiver
    {
        set
        {
            notificationReceiver = value;
        }

    }

    public string RecordingReceiver
    {
        set
        {
            recordingReceiver = value;
        }

    }

    public bool IsRecording(string recordingInfo)
    {
        string recordingNumber = GetNumber(recordingInfo);
        return recordPressed.ContainsKey(recordingNumber) && recordPressed[recordingNumber];
    }

    public bool CanRecord(string recordingInfo)
    {
        string recordingNumber = GetNumber(recordingInfo);
        // GetNumber is applied twice here, once here and once in IsRecording; an extracted number
        // has no comma, so the second pass only trims it.
        return !IsRecording(recordingNumber);
    }

    public bool ReadyForRecording()
    {
        return !callRecorderFormShown;                
    }

    private void OnRecorderFormShownChanged() {
        if (RecorderFormShownChanged != null) {
            RecorderFormShownChanged(this, EventArgs.Empty);
        }
    }

    private void PrepareRecord(string recordingNumber)
    {
        if (!curFileCnt.ContainsKey(recordingNumber))
        {
            curFileCnt.Add(recordingNumber, 0);
        }
        if (!recordPressed.ContainsKey(recordingNumber))
        {
            recordPressed.Add(recordingNumber, true);
        }
        // Re-arms a number already seen, and resets its ready flag so an older stopped recording
        // is not sent with the new one.
        recordPressed[recordingNumber] = true;
        if (!recordingReady.ContainsKey(recordingNumber))
        {
            recordingReady.Add(recordingNumber, false);
        }
        recordingReady[recordingNumber] = false;
    }

    public void Record(string recordingInfo)
    {
        Log.LogOkLowLevel(logId, string.Format("Record start: {0}", recordingInfo));
        PrepareRecord(GetNumber(recordingInfo));
    }

    public void RecordingStopped(string recordingInfo)
    {
        Log.LogOkLowLevel(logId, string.Format("Record stop: {0}", recordingInfo));
        string recordingNumber = GetNumber(recordingInfo);

        //should only save when recording is stopped, do not enable recordingready if pressRecord is false
        recordingReady[recordingNumber] = recordPressed[recordingNumber];

        //mark that no recording is being made
        recordPressed[recordingNumber] = false;
    }

    private string GetNumber(string recordingInfo)
    {
        string recordingNumber = recordingInfo.Trim();
        // Takes the text after the last comma and drops the final character. For "A,42)" the index
        // is 2 and the length is 5-2-1=2, giving "42". Without a comma, or with nothing between
        // the comma and the last character, the whole trimmed input is returned.
        int index = recordingInfo.LastIndexOf(",") + 1;
        int length = recordingInfo.Length - index - 1;
        if (recordingInfo.Contains(",") && length > 0)
        {
            recordingNumber = recordingInfo.Substring(index, length).Trim();
        }

        return recordingNumber;
    }

    private void SendRecording(string recordingInfo) {     
        // The early return leaves the part files in place.
        if (string.IsNullOrEmpty(waveFileDir)) {
            Log.LogErrorLowLevel(logId, "Could not record, name and path for wave file not defined!");
            return;
        }
        // Polls every 100 ms until the other dialog closes, so only one prompt is open at a time.
        if (callRecorderFormShown) {
            Log.LogErrorLowLevel(logId, "CallRecorderUserMessageForm already opened!");
            while (callRecorderFormShown) Thread.Sleep(100);
        }

        string recordingNumber = GetNumber(recordingInfo);

        int lastFileNumber = curFileCnt[recordingNumber];
        using (ZyLock.Lock(this, "-")){            

            // Clearing the flag first means a repeated call for the same number will not zip and
            // send again.
            if (recordingReady[recordingNumber]){
                recordingReady[recordingNumber] = false;
                if (lastFileNumber > 0) {
                    // Each recording uses the same zip path in the temp folder; deleting it first
                    // makes the archive contain only this call's parts.
                    string filepath = GetTempZipFile();                        
                    File.Delete(filepath);
                    Ionic.Zip.ZipFile z = new Ionic.Zip.ZipFile(filepath);                        
                    // Parts are added in order from part_0 to part_(n-1); the empty directory
                    // argument puts them at the root of the zip.
                    for (int i = 0; i < lastFileNumber; i++)
                    {                        
                        string wavfilename = waveFileDir + "part_" + i + "_" + recordingNumber + ".wav";
                        //Ocurred that wav file is not created, not good, just skip it
                        if (File.Exists(wavfilename))
                            z.AddFile(wavfilename, "");
                    }
                    z.Save();

                    CallRecorderUserMessageForm frm = new CallRecorderUserMessageForm();
                    frm.AlwaysOnTop();
                    frm.Localize(langconf.MessageRecorded, langconf.WhyWasMessageRecorded, langconf.DiscardRecording, langconf.Save);
                    // The timestamp is taken before the dialog, so it marks when the prompt
                    // appeared rather than when the user answered.
                    string timestamp = DateTime.Now.ToString();
                    // ShowDialog blocks this pool thread while the lock is held. The flag makes
                    // ReadyForRecording false and makes any other SendRecording wait.
                    callRecorderFormShown = true;
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                        string usermessage = frm.UserMessage;
                        usermessage += Environment.NewLine + "----------" + Environment.NewLine + timestamp + Environment.NewLine + recordingInfo;
                        scheduler.RunTask(new SendRecordingTask(recordingReceiver, notificationReceiver, usermessage, langconf.MailSubject, langconf.SendingRecording, filepath, mailClient));
                    }
                    callRecorderFormShown = false;
                    OnRecorderFormShownChanged();
                }
            }

            // Part files are deleted whether the recording was sent, discarded or never ready,
            // because the per-number counter is cleared afterwards.
            for (int i = 0; i < lastFileNumber; i++){
                string wavfilename = waveFileDir + "part_" + i + "_" + recordingNumber + ".wav";
                if (File.Exists(wavfilename))
                    File.Delete(wavfilename);
            }
        }
    }

    private void RemoveRecordingStatus(string recordingInfo) {
        string recordingNumber = GetNumber(recordingInfo);
        // Dropping all three entries makes the next Record for this number start again at part 0.
        curFileCnt.Remove(recordingNumber);
        recordingReady.Remove(recordingNumber);
        recordPressed.Remove(recordingNumber);
    }

    public void SaveRecording(string recordingInfo){
        // Returns without queuing when curFileCnt has no entry for this number.
        if (!curFileCnt.ContainsKey(GetNumber(recordingInfo)))
        {
            return;
        }
        // Runs on a pool thread because waitMove can sleep for about 1.5 s.
        ThreadPool.QueueUserWorkItem(new WaitCallback(waitSave), recordingInfo);
    }

    private void waitSave(object recordingInfo)
    {
        waitMove(recordingInfo);
    }

    public void TerminateRecording(string recordingInfo)
    {
        if (!curFileCnt.ContainsKey(GetNumber(recordingInfo)))
        {
            return;
        }
        ThreadPool.QueueUserWorkItem(new WaitCallback(waitTerminate), recordingInfo);
    }

    private void waitTerminate(object recordingInfo)
    {
        // The order matters: the move counts the final segment before SendRecording reads
        // curFileCnt, and the state is cleared only after the send.
        waitMove(recordingInfo);
        SendRecording(recordingInfo.ToString());
        RemoveRecordingStatus(recordingInfo.ToString());
    }

    private void waitMove(object recordingInfo)
    {
        // Allows up to 15 attempts. An attempt that throws or finds no file yet sleeps 100 ms
        // before the next one.
        int i = 0;
        while(true){
            if ((++i) > 15){
                Log.LogErrorLowLevel(logId, "Could not rename wave file, giving up!");
                return;
            }
            try
            {
                
                if (File.Exists(waveFileLocation))
                {
                    string recordingNumber = GetNumber(recordingInfo.ToString());
                    int lastFileNumber = curFileCnt[recordingNumber];                    
                    // Renames the shared wave file to the next part name. If the count for "42" is
                    // 2, the file becomes "part_2_42.wav" and the count becomes 3.
                    string waveFileLocationRename = waveFileDir + "part_" + lastFileNumber + "_" + recordingNumber + ".wav";
                    File.Move(waveFileLocation, waveFileLocationRename);
                    lastFileNumber++;
                    curFileCnt[recordingNumber] = lastFileNumber;
                    break;
                }
                Thread.Sleep(100);
            }
            catch
            {
                Thread.Sleep(100);                    
            }
        }
    }

    public static string GetTempZipFile() {
        // Tries TMP, then TEMP, then the roaming application-data folder, and appends a fixed file
        // name, so every call returns the same path.
        string tmpFolder = System.Environment.GetEnvironmentVariable("TMP");
        if (string.IsNullOrEmpty(tmpFolder)) {
            tmpFolder = System.Environment.GetEnvironmentVariable("TEMP");
            if (string.IsNullOrEmpty(tmpFolder))
                tmpFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        }
        return tmpFolder + "\\recording.zip";
    }

    private const string logId = "SoftphoneCallRecorder";

    /// <summary>
    /// Supplies the translated texts: the four form captions, the mail subject, and the status bar
    /// text shown while the recording is being sent.
    /// </summary>
    public interface LanguageConfig
    {
        string MessageRecorded { get; }
        string WhyWasMessageRecorded { get; }
        string DiscardRecording { get; }
        string Save { get; }
        string MailSubject { get; }
        string SendingRecording { get; }
        string Receptionist { get; }
        string Callback { get; }
    }

}
}
