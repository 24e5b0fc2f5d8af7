// Stands in for the standard recorder (not available here: it records through Windows keyboard/mouse hooks).
// It keeps the one-recording-at-a-time rule; nothing is captured.
using System;

namespace TALRETRA.Recorder.Standard
{
    public class StandardRecorder
    {
        private static bool recording;

        /// <summary>Whether a recording may start (none is running).</summary>
        public bool IsRecordingStart()
        {
            return !recording;
        }

        public void StartRecording(IntPtr toolbarHandle, IntPtr ownerHandle)
        {
            recording = true;
        }

        public void StopRecording()
        {
            recording = false;
        }
    }
}
