/*
 * Every Forms Entry on Android gets the bundled Spinnaker font. A BorderedEntry also receives this
 * renderer as its Datasource, so shared code can call resignResponder.
 */
using branebex.Android;
using Android.Graphics;
using Xamarin.Forms.Platform.Android;
 using Xamarin.Forms;
 
[assembly: ExportRenderer(typeof(Entry), typeof(BorderedEntryRenderer))]
namespace branebex.Android
{
 class BorderedEntryRenderer : EntryRenderer, BorderedEntryDatasource
 {
   protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
   {
    base.OnElementChanged(e);
    // Setup runs only on first attachment, when there was no earlier element.
    if (e.OldElement == null)
    {
        var entry = Control;
        entry.Typeface = Typeface.CreateFromAsset(Forms.Context.Assets, "Spinnaker-Regular.ttf");
        if (Element is BorderedEntry bordered)
            bordered.Datasource = this;
    }
   }

   public void resignResponder()
   {
    // Hides the keyboard through whichever IAppExtensions implementation the DependencyService
    // resolves.
    DependencyService.Get<IAppExtensions>().dismissKeyboard();
   }
 }
}
