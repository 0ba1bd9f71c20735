/*
 * Two presentation classes supply the icons the UI shows for the speech action and the multimedia
 * action, and the attribute on each class ties it to the action type it presents. Each class
 * derives its 16, 32, 48 and 64 pixel icons from one resource icon through IconHelper. Each
 * returns that resource unchanged as the combo icon and returns an empty vector brush string.
 */
using BelveNex.Plugins.Multimedia.Actions;
using BelveNex.Resources.Plugins.Multimedia;
using BelveNex.Plugins.UI;

namespace BelveNex.Plugins.Multimedia.UI.Actions
{
    /// <summary>
    /// The attribute's Presents value links this presentation to SpeechAction, which supplies no
    /// icons of its own here.
    /// </summary>
    [ActionPresentation(Presents = typeof(SpeechAction))]
    public class SpeechPresentation : ActionPresentation
    {
        public override System.Drawing.Icon ActionIcon16
        {
            get { return IconHelper.GetSize16(R.ActionSpeech); }
        }

        public override System.Drawing.Icon ActionIcon32
        {
            get { return IconHelper.GetSize32(R.ActionSpeech); }
        }

        public override System.Drawing.Icon ActionIcon48
        {
            get { return IconHelper.GetSize48(R.ActionSpeech); }
        }

        public override System.Drawing.Icon ActionIcon64
        {
            get { return IconHelper.GetSize64(R.ActionSpeech); }
        }

        public override System.Drawing.Icon ActionIconCombo
        {
            // The combo icon is the whole resource icon, not one of the sized copies above.
            get { return R.ActionSpeech; }
        }

        public override string VectorDrawingBrush
        {
            get { return string.Empty; }
        }
    }

    /// <summary>
    /// Same pattern as SpeechPresentation, built on R.ActionMultimedia for MultimediaAction.
    /// </summary>
    [ActionPresentation(Presents = typeof(MultimediaAction))]
    public class MultimediaPresentation : ActionPresentation
    {
        public override System.Drawing.Icon ActionIcon16
        {
            get { return IconHelper.GetSize16(R.ActionMultimedia); }
        }

        public override System.Drawing.Icon ActionIcon32
        {
            get { return IconHelper.GetSize32(R.ActionMultimedia); }
        }

        public override System.Drawing.Icon ActionIcon48
        {
            get { return IconHelper.GetSize48(R.ActionMultimedia); }
        }

        public override System.Drawing.Icon ActionIcon64
        {
            get { return IconHelper.GetSize64(R.ActionMultimedia); }
        }

        public override System.Drawing.Icon ActionIconCombo
        {
            get { return R.ActionMultimedia; }
        }

        public override string VectorDrawingBrush
        {
            get { return string.Empty; }
        }
    }
}
