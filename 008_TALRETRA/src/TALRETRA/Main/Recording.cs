using System;
using System.Drawing;
using System.Windows.Forms;
using TALRETRA.Recorder.Standard;

namespace TALRETRA.Main
{
    /// <summary>
    /// The small always-on-top bar shown while the standard recorder records; Stop (or the stop hotkey) ends the
    /// recording and brings the main window back.
    /// </summary>
    public class Recording : Form
    {
        public delegate void StopRecordingHandler();

        public event StopRecordingHandler delStopRecording;

        private readonly StandardRecorder recorder;
        private readonly Form mainWindow;

        public Recording(StandardRecorder recorder, Form mainWindow)
        {
            this.recorder = recorder;
            this.mainWindow = mainWindow;
            Text = "Recording";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(160, 40);
            Button stop = new Button();
            stop.Text = "Stop";
            stop.Dock = DockStyle.Fill;
            stop.Click += (sender, e) => stopRecording();
            Controls.Add(stop);
        }

        public void stopRecording()
        {
            recorder.StopRecording();
            if (delStopRecording != null)
                delStopRecording();
            Close();
            mainWindow.Show();
        }
    }
}
