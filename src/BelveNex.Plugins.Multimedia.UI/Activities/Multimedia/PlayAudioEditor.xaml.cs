/*
 * Property pane for the play-audio activity. It keeps its binder in DataContext and counts as
 * valid only when a file name is entered. The play and stop buttons preview the file through
 * AM.AudioClient and toggle so that only one of them is enabled at a time.
 */
using System;
using AM=BelveNex.Plugins.Multimedia.Multimedia;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;

namespace BelveNex.Plugins.Multimedia.UI.Activities.Multimedia
{
	/// <summary>
    /// Interaction logic for PlayAudioEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(BelveNex.Plugins.Multimedia.Activities.Multimedia.PlayAudioActivity), AutowireBinder = true)]
	public partial class PlayAudioEditor : ActivityPropertyPane
	{
        //Constructor
        #region Constructor/Destructor
	    public PlayAudioEditor()
		{
		    InitializeComponent();
            
			this.ActivityChanged += (PlayAudioEditor_ActivityChanged);
			this.ActivityChanging += (PlayAudioEditor_ActivityChanging);
			this.ActivityValidating += (PlayAudioEditor_ActivityValidating);
		
			// Starts with play enabled and stop disabled, since nothing is playing yet.
			playButton.IsEnabled=true;
			stopButton.IsEnabled=false;
        }
        #endregion

        #region Properties
		/// <summary>
		/// Binder stored in DataContext for the XAML bindings; null when DataContext is not a
		/// PlayAudioBinder.
		/// </summary>
		private Binders.Multimedia.PlayAudioBinder Binder
        {
            get { return DataContext as Binders.Multimedia.PlayAudioBinder; }
            set { DataContext = value; }
        }
        #endregion

        #region Event Handlers
        private void PlayAudioEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
		args.IsValid = false;
		// IsValid stays false when the file name box is empty.
		if (!Validate(txtFileName, !string.IsNullOrEmpty(txtFileName.Text), BelveNex.Resources.Plugins.Multimedia.R.ErrorFileMissingSource)) return;
		args.IsValid = true;
        }

        private void PlayAudioEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void PlayAudioEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Replaces the DataContext so the controls show the new activity's values.
            Binder = args.Binder as Binders.Multimedia.PlayAudioBinder;

		expGeneral.IsExpanded = true;
        }
		
		
		//Button Click Event
        #endregion

		private void playButton_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// The buttons switch before the call, so they toggle even when playing fails; a
			// failure shows the file-missing message.
			playButton.IsEnabled=false;
			stopButton.IsEnabled=true;
			try
			{
			AM.AudioClient.Play(txtFileName.Text);
			}
			catch (System.Exception) 
			{
				System.Windows.MessageBox.Show(BelveNex.Resources.Plugins.Multimedia.R.AudioFiledoesnotExist,"Information",System.Windows.MessageBoxButton.OK,System.Windows.MessageBoxImage.Asterisk);
			}
		}







		private void stopButton_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// Stop mirrors play: play is re-enabled first, and a failure shows the same file
			// message.
			playButton.IsEnabled=true;
			stopButton.IsEnabled=false;
			try
			{
			AM.AudioClient.stop();
			}
			catch (System.Exception) 
			{
				System.Windows.MessageBox.Show(BelveNex.Resources.Plugins.Multimedia.R.AudioFiledoesnotExist,"Information",System.Windows.MessageBoxButton.OK,System.Windows.MessageBoxImage.Asterisk);
			}
		}
	}
}
