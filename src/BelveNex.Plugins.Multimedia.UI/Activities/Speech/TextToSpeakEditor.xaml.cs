/*
 * Property pane for the text-to-speech activity that edits settings through a TextToSpeakBinder
 * held as DataContext, checks them, and previews the text with a local SpeechSynthesizer. The host
 * raises ActivityChanged to pass in the binder, ActivityChanging to save the pane into parameters,
 * and ActivityValidating to check input. Play sets rate and volume from _speed and _volume, which
 * the slider handlers keep current, then speaks with the chosen voice or with each installed
 * voice. Pause, resume, stop and SpeakCompleted switch the button states, and each slider and its
 * text box copy values into each other.
 */
using System;
using System.Speech.Synthesis;
using System.Windows;
using System.Windows.Controls;

using BelveNex.Plugins.Multimedia.Actions;
using BelveNex.Plugins.Multimedia.Activities.Speech;
using BelveNex.Plugins.Multimedia.Binders.Multimedia;

using BelveNex.Plugins;
using BelveNex.Plugins.Multimedia.Multimedia;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;

using BelveNex.Resources.Plugins.Multimedia;

namespace BelveNex.Plugins.Multimedia.UI.Activities.Speech
{
    [ActivityPresentation(Presents = typeof(TextToSpeakActivity))]
    public partial class TextToSpeakEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Speed 50 and volume 100 are the defaults, the same values the reset button restores.
        /// Stop and resume start disabled because nothing is playing yet.
        /// </summary>
        public TextToSpeakEditor()
        {
            InitializeComponent();
            ActivityChanged += TextToSpeakEditor_ActivityChanged;
            ActivityChanging += TextToSpeakEditor_ActivityChanging;
            ActivityValidating += TextToSpeakEditor_ActivityValidating;
            cmbVoiceName.ItemsSource = SpeakBase.GetVoiceNames();
            cmbVoiceName.SelectedIndex = 0;
            stopButton.IsEnabled = false;
            resumeButton.IsEnabled = false;
            sliSpeedScale.Value = 50;
            sliVolumeScale.Value = 100;
            
        }

        /// <summary>
        /// One synthesizer per pane, shared by all preview handlers, so pause, resume and stop act
        /// on whatever Speak queued.
        /// </summary>
        private readonly SpeechSynthesizer _speaker = new SpeechSynthesizer();
        /// <summary>
        /// Raw speed slider value, mapped to a synthesizer rate in playButton_Click.
        /// </summary>
        private double _speed;
        private double _volume;

        /// <summary>
        /// The as cast yields null when DataContext holds any other type.
        /// </summary>
        private TextToSpeakBinder Binder
        {
            get { return DataContext as TextToSpeakBinder; }
            set { DataContext = value; }
        }

        #region editor event

        /// <summary>
        /// IsValid starts false, and each failed check returns at once, so IsValid only becomes
        /// true when every check passes.
        /// </summary>
        private void TextToSpeakEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            if (!Validate(txtMessage, !string.IsNullOrWhiteSpace(txtMessage.Text), R.ErrorMissingText)) return;
            if (!Validate(cmbVoiceName, !string.IsNullOrEmpty(cmbVoiceName.Text), R.ErrorEmptySpecifyVariableVoice)) return;
            // The file name is required only when the store voice box is checked.
            if (cbStoreVoice.IsChecked == true)
            if (!Validate(txtFileName, !string.IsNullOrEmpty(txtFileName.Text), R.ErrorFileMissingSource))return;
            args.IsValid = true;
        }

        private void TextToSpeakEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        { 
            // Depends on ActivityChanged having already set a TextToSpeakBinder.
            Binder.Save(args.Parameters, this);
        }

        private void TextToSpeakEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as TextToSpeakBinder;
            expGeneral.IsExpanded = true;
        }
        #endregion

        #region speech

        /// <summary>
        /// Repeats the text check from validation so that empty text is never previewed.
        /// </summary>
        private void playButton_Click(object sender, RoutedEventArgs e)
        {
            if (!Validate(txtMessage, !string.IsNullOrWhiteSpace(txtMessage.Text), R.ErrorMissingText)) return;
            // Maps speed to rate: 0 gives -10, 50 gives 0 and 100 gives 10, the range that
            // SpeechSynthesizer.Rate accepts.
            _speaker.Rate = (int) (_speed/5 - 10);
            _speaker.Volume = (int)_volume;
            // With all languages checked, Speak runs once for each installed voice.
            if (cbAllLanguages.IsChecked == true )
            {
                var voices = _speaker.GetInstalledVoices();
                foreach (var voice in voices) Speak(txtMessage.Text, voice.VoiceInfo.Name);
            }
            else
            {
                Speak(txtMessage.Text, cmbVoiceName.Text);
            }
        }

        private void Speak(string text, string voiceName)
        {
            try
            {
                // A blank name or "Default" leaves the current voice selected.
                if (!string.IsNullOrWhiteSpace(voiceName) && !string.Equals(voiceName, "Default"))
                    _speaker.SelectVoice(voiceName);
            }
            catch (Exception)
            {
                // Any failure to select the voice is rethrown as an ActivityException that carries
                // the voice name.
                throw new ActivityException(SpeakError.OpenSpeakActivityFailed, R.ActivityRunningSpeakVoice, voiceName);
            }

            _speaker.SpeakAsync(text);
            playButton.IsEnabled = false;
            pauseButton.IsEnabled = true;
            stopButton.IsEnabled = true;
            _speaker.SpeakCompleted += synth_SpeakCompleted;
            _speaker.SpeakProgress += synth_SpeakProgress;
        }

        private void pauseButton_Click(object sender, RoutedEventArgs e)
        {
            _speaker.Pause();
            pauseButton.IsEnabled = false;
            resumeButton.IsEnabled = true;
        }

        private void stopButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancels every queued prompt, then resumes a paused synthesizer so it does not stay
            // paused, and returns the buttons to their idle state.
            _speaker.SpeakAsyncCancelAll();
            if (_speaker.State == SynthesizerState.Paused) _speaker.Resume();
            stopButton.IsEnabled = false;
            resumeButton.IsEnabled = false;
            pauseButton.IsEnabled = true;
            playButton.IsEnabled = true;
        }

        private void resumeButton_Click(object sender, RoutedEventArgs e)
        {
            _speaker.Resume();
            pauseButton.IsEnabled = true;
            resumeButton.IsEnabled = false;
        }

        private void synth_SpeakProgress(object sender, SpeakProgressEventArgs e)
        {
            // The bounds check keeps Substring from throwing when the text changed during speech:
            // length 10, position 8 and count 4 give 12, so the step is skipped.
            if (e.CharacterPosition + e.CharacterCount <= txtMessage.Text.Length)
            {
                var spoken = txtMessage.Text.Substring(e.CharacterPosition, e.CharacterCount);
                if (spoken == e.Text)
                {
                }
            }
        }

        /// <summary>
        /// Restores the idle buttons after the prompt finishes; resume is left as it was.
        /// </summary>
        private void synth_SpeakCompleted(object sender, SpeakCompletedEventArgs e)
        {
            playButton.IsEnabled = true;
            pauseButton.IsEnabled = true;
            stopButton.IsEnabled = false;
        }


        /// <summary>
        /// Restores the same defaults the constructor sets.
        /// </summary>
        private void resetButton_Click(object sender, RoutedEventArgs e)
        {
            sliSpeedScale.Value = 50;
            sliVolumeScale.Value = 100;
        }

        private void sliVolumeScale_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                _volume = e.NewValue;
                // The result is discarded, so the conversion only serves as a check; NaN or a
                // value outside the int range throws, and the catch then disables the slider.
                Convert.ToInt32(e.NewValue);
                txtVolume.Text = e.NewValue.ToString();
            }
            catch (Exception)
            {
                sliVolumeScale.IsEnabled = false;
            }
        }

        private void txtVolume_TextChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
        {
            try
            {
                // Text that is not a number, such as "abc", throws a FormatException and disables
                // the slider until valid text enables it again.
                sliVolumeScale.Value = Convert.ToDouble(txtVolume.Text);
                txtVolume.Text = e.NewValue.ToString();
                sliVolumeScale.IsEnabled = true;
            }
            catch (Exception)
            {
                sliVolumeScale.IsEnabled = false;
            }
        }

        private void txtSpeed_TextChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
        {
            try
            {
                // Same parsing rule as the volume box: invalid text disables the speed slider.
                sliSpeedScale.Value = Convert.ToDouble(txtSpeed.Text);
                txtSpeed.Text = e.NewValue.ToString();
                sliSpeedScale.IsEnabled = true;
            }
            catch (Exception)
            {
                sliSpeedScale.IsEnabled = false;
            }
        }

        private void sliSpeedScale_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                _speed = e.NewValue;
                // As for volume, this conversion only checks the value and disables the slider if
                // it throws.
                Convert.ToInt32(e.NewValue);
                txtSpeed.Text = e.NewValue.ToString();
            }
            catch (Exception)
            {
                sliSpeedScale.IsEnabled = false;
            }
            
        }

        #endregion
    }
}
