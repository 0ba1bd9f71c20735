/*
 * Property pane for the volume activity. The device-type combo lists every DeviceType value. The
 * Current button reads the present volume for the chosen device into txtVolume. The slider and the
 * text box update each other, and the slider is disabled while the text is not a number.
 * Validation sets no conditions.
 */
using System;
using AM = BelveNex.Plugins.Multimedia.Multimedia;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Multimedia.Actions;
using BelveNex.Plugins.Multimedia.Multimedia;

namespace BelveNex.Plugins.Multimedia.UI.Activities.Multimedia
{
	/// <summary>
    /// Interaction logic for VolumeEditor.xaml
    /// </summary>
	[ActivityPresentation(Presents = typeof(BelveNex.Plugins.Multimedia.Activities.Multimedia.VolumeActivity), AutowireBinder = true)]
	public partial class VolumeEditor : ActivityPropertyPane
	{
        #region Constructor/Destructor
	    public VolumeEditor()
		{
		    InitializeComponent();
            
			this.ActivityChanged += (VolumeEditor_ActivityChanged);
			this.ActivityChanging += (VolumeEditor_ActivityChanging);
			this.ActivityValidating += (VolumeEditor_ActivityValidating);
			// Enum.GetValues supplies every DeviceType member, so new members appear without code
			// changes.
			cmbDeviceType.ItemsSource = Enum.GetValues(typeof(DeviceType));
		    
        }
        #endregion

        #region Properties
		private Binders.Multimedia.VolumeBinder Binder
        {
            get { return DataContext as Binders.Multimedia.VolumeBinder; }
            set { DataContext = value; }
        }
        #endregion

        #region Event Handlers
        private void VolumeEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
		// IsValid ends true in every case.
		args.IsValid = false;
		args.IsValid = true;
        }

        private void VolumeEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void VolumeEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as Binders.Multimedia.VolumeBinder;
		expGeneral.IsExpanded = true;
        }
        #endregion

		private void CurrentVolume_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			try
			{
				// Only Wave and System are read; any other device type leaves the text unchanged,
				// and errors are ignored.
				if(Binder.DeviceType == DeviceType.Wave)
				{
					txtVolume.Text = VolumeClient.getcurrentWaveVolume().ToString();
				}
				if(Binder.DeviceType == DeviceType.System)
				{
					txtVolume.Text = VolumeClient.getcurrentVolume().ToString();
				}
			}
			catch{}
		}




		private void sliVolumeScale_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
		{

			try
			{
				// The converted value is discarded; the call acts only as a check, which throws
				// only for NaN or values outside the Int32 range and then disables the slider.
				Convert.ToInt32(e.NewValue);
				txtVolume.Text=e.NewValue.ToString();
				
			}
			catch (Exception)
			{
				sliVolumeScale.IsEnabled=false;
				
			}
		}

		private void txtVolume_TextChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<string> e)
		{

			try
			{
				// Text such as "40" moves the slider to 40 and enables it; text such as "abc"
				// throws a FormatException and disables the slider until the text parses again.
				sliVolumeScale.Value=Convert.ToDouble(txtVolume.Text);
				txtVolume.Text=e.NewValue.ToString();
				sliVolumeScale.IsEnabled=true;
				
			}
			catch (Exception)
			{
				sliVolumeScale.IsEnabled=false;
				
			}
		}


    }
}
