/*
 * Plays a queue of .wav names one by one, showing each name, and closes once the queue is empty;
 * Shown starts the chain and each finished play schedules the next on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Media;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TorlaTec
{
    public partial class FormSoundPlayer : Form
    {
        private Queue<string> playList;

        public FormSoundPlayer(ref Queue<string> playList)
        {
            InitializeComponent();
            // The queue object is shared with the caller, which sees its entries removed as they
            // are played.
            this.playList = playList;
        }

        private void FormSoundPlayer_Shown(object sender, EventArgs e)
        {
            PlayNext();
        }

        // plays the next file off the queue on a worker thread, so that the label is painted meanwhile
        private void PlayNext()
        {
            if (playList.Count == 0)
            {
                Close();
                return;
            }
            string file = playList.Dequeue();
            labelFile.Text = file;
            // ContinueWith without options runs even when playing threw, so a failing file still
            // moves the queue on.
            Task.Run(() =>
            {
                using (SoundPlayer player = new SoundPlayer(Properties.Settings.Default.Wav_File_Path + file))
                {
                    player.PlaySync();
                }
            }).ContinueWith(played => PlayNext(), TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
