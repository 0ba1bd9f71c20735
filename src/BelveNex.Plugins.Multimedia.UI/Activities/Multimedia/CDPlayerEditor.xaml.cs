/*
 * Property pane for the CD player activity that both stores one chosen CD action in the binder and
 * can run that action at once for testing. The constructor fills the drive and track combos.
 * ActivityChanged loads the binder and disables the button of each action already stored. Each
 * action button clears every local flag and every binder action property, then sets only its own,
 * so one action is selected at a time. TestButton_Click then runs that action through CDClient on
 * the drive in Binder.CDRom. Because the local flags start false and loading a binder does not set
 * them, a test runs something only after an action button was clicked in this pane.
 */
using System;
using AM=BelveNex.Plugins.Multimedia.Multimedia;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Multimedia.Actions;
using System.Windows;
using System.Collections.ObjectModel;
using BelveNex.Plugins.Multimedia.Multimedia;

namespace BelveNex.Plugins.Multimedia.UI.Activities.Multimedia
{
	/// <summary>
    /// Interaction logic for CDPlayerEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(BelveNex.Plugins.Multimedia.Activities.Multimedia.CDPlayerActivity), AutowireBinder = true)]
	public partial class CDPlayerEditor : ActivityPropertyPane
	{

		/// <summary>
		/// Drive names shown in cmbCDDrive; filled once in the constructor from CDBase.GetCDDrives.
		/// </summary>
		private ObservableCollection<string> _Drives { get; set; }
		
		/// <summary>
		/// Track entries shown in cmbCDTrack; starts with CDBase.GetCDTracksDefault and is refilled
		/// by ReloadTrackList.
		/// </summary>
		private ObservableCollection<string> _Tracks { get; set; }		

 		/// <summary>
 		/// Local flags for the action chosen in this pane; only TestButton_Click reads them, and it
 		/// clears the flag it ran. They are kept apart from the binder's action properties, which
 		/// are what gets saved.
 		/// </summary>
 		bool open=false;
		bool close=false;
		bool play=false;
		bool stop=false;
		bool pause=false;
		bool resume=false;
		bool forward=false;
		bool backward=false;
		bool playTrack=false;
		/// <summary>
		/// Drive last handed to CDClient by TestButton_Click, copied from Binder.CDRom each time.
		/// </summary>
		string cdDrive=string.Empty;

//Constructor		
        #region Constructor/Destructor
	public CDPlayerEditor()
		{
		    // Must run first, because the lines below use cmbCDDrive and cmbCDTrack, which the
		    // XAML creates.
		    InitializeComponent();
            
			// Changed loads the binder, Changing saves it, and Validating checks that a drive is
			// given.
			this.ActivityChanged += (CDPlayerEditor_ActivityChanged);
			this.ActivityChanging += (CDPlayerEditor_ActivityChanging);
			this.ActivityValidating += (CDPlayerEditor_ActivityValidating);
			
		_Drives=new ObservableCollection<string>();
		// The collection is bound before it is filled; ObservableCollection raises change
		// notifications, so the combo shows the later adds.
		cmbCDDrive.ItemsSource=_Drives;
		_Drives.Clear();
		foreach(string s in CDBase.GetCDDrives())
		_Drives.Add(s);

		_Tracks=new ObservableCollection<string>();
		cmbCDTrack.ItemsSource=_Tracks;
		_Tracks.Clear();
		foreach(string s in CDBase.GetCDTracksDefault())
		_Tracks.Add(s);
        
        }
        #endregion

        #region Properties
		/// <summary>
		/// Kept in DataContext so the XAML bindings see the binder; get returns null when
		/// DataContext holds anything other than a CDPlayerBinder.
		/// </summary>
		private Binders.Multimedia.CDPlayerBinder Binder
        {
            get { return DataContext as Binders.Multimedia.CDPlayerBinder; }
            set { DataContext = value; }
        }
        #endregion

        #region Event Handlers
        private void CDPlayerEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
		args.IsValid = false;
		// IsValid stays false and the method returns when the drive combo text is empty or null.
		if (!Validate(cmbCDDrive, !string.IsNullOrEmpty(cmbCDDrive.Text), BelveNex.Resources.Plugins.Multimedia.R.ErrorEmptySpecifyVariableDrive)) return;
		args.IsValid = true;
        }

        private void CDPlayerEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Writes the pane's values into the activity parameters through the binder.
            Binder.Save(args.Parameters, this);
        }

        private void CDPlayerEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The checks below read the new binder, so it must be a CDPlayerBinder.
            Binder = args.Binder as Binders.Multimedia.CDPlayerBinder;
			// A disabled button marks the stored action; buttons are only disabled here, never
			// re-enabled, so others keep their current state.
			if(Binder.Open)
			{
				OpenButton.IsEnabled=false;
			}
			if(Binder.Close)
			{
				CloseButton.IsEnabled=false;
			}
			if(Binder.Pause)
			{
				PauseButtonCD.IsEnabled=false;
			}
			if(Binder.Play)
			{
				PlayButtonCD.IsEnabled=false;
			}
			if(Binder.Stop)
			{
				StopButtonCD.IsEnabled=false;
			}
			if(Binder.Resume)
			{
				ResumeButtonCD.IsEnabled=false;
			}
			if(Binder.Forward)
			{
				ForwardButtonCD.IsEnabled=false;
			}
			if(Binder.Backward)
			{
				BackwardButtonCD.IsEnabled=false;
			}
			// For PlayTrack the track combo is also enabled so a track can be picked.
			if(Binder.PlayTrack)
			{
				PlayTrackButtonCD.IsEnabled=false;
				cmbCDTrack.IsEnabled=true;
			}	
	
				expGeneral.IsExpanded = true;
        }
		
		
//Button Click Events
        #endregion


		private void OpenButton_Click(object sender, RoutedEventArgs e)
		{
			// Open: the track combo and waitTrack are disabled, since no track is chosen for this
			// action.
			waitTrack.IsEnabled=false;
			cmbCDTrack.IsEnabled=false;
			// The chained assignment sets all nine flags false, so after the next line only open
			// is true.
			open=close=play=stop=pause=resume=forward=backward=playTrack=false;
			open=true;
			// Binder gets Open true and every other action false; the Open button is disabled as
			// the marker and all other action buttons enabled.
			Binder.Open=true;
			Binder.Close=false;
			OpenButton.IsEnabled=false;
			CloseButton.IsEnabled=true;
			PlayButtonCD.IsEnabled=true;
			StopButtonCD.IsEnabled=true;
			PauseButtonCD.IsEnabled=true;
			ResumeButtonCD.IsEnabled=true;
			ForwardButtonCD.IsEnabled=true;
			BackwardButtonCD.IsEnabled=true;
			PlayTrackButtonCD.IsEnabled=true;
			Binder.Play=false;
			Binder.Stop=false;
			Binder.Pause=false;
			Binder.Resume=false;
			Binder.Forward=false;
			Binder.Backward=false;
			Binder.PlayTrack=false;		
		}

		/// <summary>
		/// Close works like Open with the roles swapped: only close and Binder.Close end true.
		/// </summary>
		private void CloseButton_Click(object sender, RoutedEventArgs e)
		{
			cmbCDTrack.IsEnabled=false;
			waitTrack.IsEnabled=false;
			open=close=play=stop=pause=resume=forward=backward=playTrack=false;
			close=true;
			Binder.Close=true;
			Binder.Open=false;
			CloseButton.IsEnabled=false;
			OpenButton.IsEnabled=true;
			PlayButtonCD.IsEnabled=true;
			StopButtonCD.IsEnabled=true;
			PauseButtonCD.IsEnabled=true;
			ResumeButtonCD.IsEnabled=true;
			ForwardButtonCD.IsEnabled=true;
			BackwardButtonCD.IsEnabled=true;
			PlayTrackButtonCD.IsEnabled=true;
			Binder.Play=false;
			Binder.Stop=false;
			Binder.Pause=false;
			Binder.Resume=false;
			Binder.Forward=false;
			Binder.Backward=false;
			Binder.PlayTrack=false;		
		}

		/// <summary>
		/// Play also enables waitTrack, unlike Open and Close.
		/// </summary>
		private void PlayButtonCD_Click(object sender, RoutedEventArgs e)
		{
			cmbCDTrack.IsEnabled=false;
			waitTrack.IsEnabled=true;
			open=close=play=stop=pause=resume=forward=backward=playTrack=false;
			play=true;
			Binder.Play=true;
			Binder.Stop=false;
			PlayButtonCD.IsEnabled=false;
			CloseButton.IsEnabled=true;
			OpenButton.IsEnabled=true;
			StopButtonCD.IsEnabled=true;
			PauseButtonCD.IsEnabled=true;
			ResumeButtonCD.IsEnabled=true;
			ForwardButtonCD.IsEnabled=true;
			BackwardButtonCD.IsEnabled=true;
			PlayTrackButtonCD.IsEnabled=true;
			Binder.Open=false;
			Binder.Close=false;
			Binder.Pause=false;
			Binder.Resume=false;
			Binder.Forward=false;
			Binder.Backward=false;
			Binder.PlayTrack=false;		
		}

		/// <summary>
		/// Stop: only stop and Binder.Stop end true; waitTrack is disabled again.
		/// </summary>
		private void StopButtonCD_Click(object sender, RoutedEventArgs e)
		{
			cmbCDTrack.IsEnabled=false;
			waitTrack.IsEnabled=false;
			open=close=play=stop=pause=resume=forward=backward=playTrack=false;
			stop=true;
			Binder.Stop=true;
			Binder.Play=false;
			StopButtonCD.IsEnabled=false;
			PlayButtonCD.IsEnabled=true;
			CloseButton.IsEnabled=true;
			OpenButton.IsEnabled=true;
			PauseButtonCD.IsEnabled=true;
			ResumeButtonCD.IsEnabled=true;
			ForwardButtonCD.IsEnabled=true;
			BackwardButtonCD.IsEnabled=true;
			PlayTrackButtonCD.IsEnabled=true;
			Binder.Open=false;
			Binder.Close=false;
			Binder.Pause=false;
			Binder.Resume=false;
			Binder.Forward=false;
			Binder.Backward=false;
			Binder.PlayTrack=false;		
		}

		/// <summary>
		/// Pause: only pause and Binder.Pause end true.
		/// </summary>
		private void PauseButtonCD_Click(object sender, RoutedEventArgs e)
		{
			cmbCDTrack.IsEnabled=false;
			waitTrack.IsEnabled=false;
			open=close=play=stop=pause=resume=forward=backward=playTrack=false;
			pause=true;
			Binder.Pause=true;
			PauseButtonCD.IsEnabled=false;
			StopButtonCD.IsEnabled=true;
			PlayButtonCD.IsEnabled=true;
			CloseButton.IsEnabled=true;
			OpenButton.IsEnabled=true;
			ResumeButtonCD.IsEnabled=true;
			ForwardButtonCD.IsEnabled=true;
			BackwardButtonCD.IsEnabled=true;
			PlayTrackButtonCD.IsEnabled=true;
			Binder.Play=false;
			Binder.Stop=false;
			Binder.Open=false;
			Binder.Close=false;
			Binder.Resume=false;
			Binder.Forward=false;
			Binder.Backward=false;
			Binder.PlayTrack=false;		
		}

		/// <summary>
		/// Resume: only resume and Binder.Resume end true.
		/// </summary>
		private void ResumeButtonCD_Click(object sender, RoutedEventArgs e)
		{
			cmbCDTrack.IsEnabled=false;
			waitTrack.IsEnabled=false;
			open=close=play=stop=pause=resume=forward=backward=playTrack=false;
			resume=true;
			Binder.Resume=true;
			ResumeButtonCD.IsEnabled=false;
			PauseButtonCD.IsEnabled=true;
			StopButtonCD.IsEnabled=true;
			PlayButtonCD.IsEnabled=true;
			CloseButton.IsEnabled=true;
			OpenButton.IsEnabled=true;
			ForwardButtonCD.IsEnabled=true;
			BackwardButtonCD.IsEnabled=true;
			PlayTrackButtonCD.IsEnabled=true;
			Binder.Play=false;
			Binder.Stop=false;
			Binder.Open=false;
			Binder.Close=false;
			Binder.Pause=false;
			Binder.Forward=false;
			Binder.Backward=false;
			Binder.PlayTrack=false;		

		}

		/// <summary>
		/// Forward leaves waitTrack as it was; only forward and Binder.Forward end true.
		/// </summary>
		private void ForwardButtonCD_Click(object sender, RoutedEventArgs e)
		{
			cmbCDTrack.IsEnabled=false;
			open=close=play=stop=pause=resume=forward=backward=playTrack=false;
			forward=true;
			Binder.Forward=true;
			ForwardButtonCD.IsEnabled=false;
			ResumeButtonCD.IsEnabled=true;
			PauseButtonCD.IsEnabled=true;
			StopButtonCD.IsEnabled=true;
			PlayButtonCD.IsEnabled=true;
			CloseButton.IsEnabled=true;
			OpenButton.IsEnabled=true;
			BackwardButtonCD.IsEnabled=true;
			PlayTrackButtonCD.IsEnabled=true;
			Binder.Play=false;
			Binder.Stop=false;
			Binder.Open=false;
			Binder.Close=false;
			Binder.Pause=false;
			Binder.Resume=false;
			Binder.Backward=false;
			Binder.PlayTrack=false;	
		}

		/// <summary>
		/// Backward sets only the flags and disables its own button; the other buttons keep
		/// whatever enabled state they had.
		/// </summary>
		private void BackwardButtonCD_Click(object sender, RoutedEventArgs e)
		{
			cmbCDTrack.IsEnabled=false;
			open=close=play=stop=pause=resume=forward=backward=playTrack=false;
			backward=true;
			Binder.Backward=true;
			BackwardButtonCD.IsEnabled=false;
			Binder.Play=false;
			Binder.Stop=false;
			Binder.Open=false;
			Binder.Close=false;
			Binder.Pause=false;
			Binder.Resume=false;
			Binder.Forward=false;
			Binder.PlayTrack=false;	
		}	

		/// <summary>
		/// PlayTrack enables the track combo and reloads the list from the disc before selecting
		/// the first entry.
		/// </summary>
		private void PlayTrackButtonCD_Click(object sender, RoutedEventArgs e)
		{
			waitTrack.IsEnabled=true;
			open=close=play=stop=pause=resume=forward=backward=playTrack=false;
			playTrack=true;
			cmbCDTrack.IsEnabled=true;
			ReloadTrackList();
			cmbCDTrack.SelectedIndex=0;
			Binder.PlayTrack=true;
			PlayTrackButtonCD.IsEnabled=false;
			ForwardButtonCD.IsEnabled=true;
			ResumeButtonCD.IsEnabled=true;
			PauseButtonCD.IsEnabled=true;
			StopButtonCD.IsEnabled=true;
			PlayButtonCD.IsEnabled=true;
			CloseButton.IsEnabled=true;
			OpenButton.IsEnabled=true;
			BackwardButtonCD.IsEnabled=true;
			Binder.Play=false;
			Binder.Stop=false;
			Binder.Open=false;
			Binder.Close=false;
			Binder.Pause=false;
			Binder.Resume=false;
			Binder.Forward=false;
			Binder.Backward=false;	
		}








//Event
		private void TestButton_Click(object sender, RoutedEventArgs e)
		{
	try
	{
		// The drive comes from the binder, while validation checks the drive combo's text.
		cdDrive=Binder.CDRom;
		CDClient.setDrive(cdDrive);
		// The else-if chain runs at most one action. The flag is cleared only after the call
		// returns, so a second click does nothing until another action button is clicked; if the
		// call throws, the flag stays set.
		if(open)
		{
			CDClient.open();
			open=false;

		}
		else
		if(close)
		{
			CDClient.close();
			close=false;
		}
		else
		if(play)
		{
			CDClient.playGUI(cdDrive);
			play=false;
		}
		else
		if(playTrack)
		{CDClient.playGUI(cmbCDTrack.SelectedValue.ToString(),cdDrive);
			playTrack=false;
		}
		else
		if(stop)
		{
			CDClient.stopGUI(cdDrive);
			stop=false;
		}	
		else
		if(pause)
		{
			CDClient.pauseGUI(cdDrive);
			pause=false;
		}
		else
		if(resume)
		{
			CDClient.resumeGUI(cdDrive);
			resume=false;
		}
		else
		if(forward)
		{
			// Next track, capped at the total: current "3" of "10" gives 4, and current "10" gives
			// 11, which is capped to 10. Text that Convert.ToInt16 cannot parse throws into the
			// catch.
			int trackNo=Convert.ToInt16(CDClient.currentstatus());
			trackNo=trackNo+1;
			if(trackNo > Convert.ToInt16(CDClient.totalTracks()))
			{
				trackNo=Convert.ToInt16(CDClient.totalTracks());
			}
			CDClient.playGUI(trackNo.ToString(),cdDrive);
			forward=false;
		}

		else
		if(backward)
		{
			// Previous track, floored at 1: current 5 gives 4, and current 1 gives 0, which
			// becomes 1.
			int trackNo=Convert.ToInt16(CDClient.currentstatus());
			trackNo=trackNo-1;
			if(trackNo < 1)
			{
				trackNo=1;
			}
			CDClient.playGUI(trackNo.ToString(),cdDrive);
			backward=false;
		}		

	}
	catch (Exception) 
	{
	// Any failure in the chain shows the same information message, with no detail of the cause.
	System.Windows.MessageBox.Show(BelveNex.Resources.Plugins.Multimedia.R.AudioFiledoesnotExist,"Information",System.Windows.MessageBoxButton.OK,System.Windows.MessageBoxImage.Asterisk);
	}
		}


		/// <summary>
		/// Reloads on every drop-down so the list follows the disc now in the drive.
		/// </summary>
		private void cmbCDTrack_DropDownOpened(object sender, RoutedEventArgs e)
		{
			ReloadTrackList();
		}
		
		private void ReloadTrackList()
		{
		try
		{
			// Uses the drive combo text. A count of "0" falls back to the default list, and a
			// count such as "12" is passed to CDBase.GetCDTracks. Any exception is ignored, so the
			// list may stay as it was or end up empty.
			string totalno=CDClient.totalTracks(cmbCDDrive.Text);
			if(!totalno.Equals("0"))
			{
				_Tracks.Clear();
				foreach(string s in CDBase.GetCDTracks(totalno))
				_Tracks.Add(s);
			}
			else
			{
				_Tracks.Clear();
				foreach(string s in CDBase.GetCDTracksDefault())
				_Tracks.Add(s);
			}
				
		// Selects the first entry of the new list.
		cmbCDTrack.SelectedIndex=0;
		}
		catch(Exception)
		{
		}
		}


}
}
