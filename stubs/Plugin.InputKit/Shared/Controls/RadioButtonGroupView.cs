// Stand-in for the Plugin.InputKit plug-in (package Xamarin.Forms.InputKit), which NuGet does not serve
// here: a layout that keeps one of its radio buttons checked and gives the value of that one.
using System.Linq;
using Xamarin.Forms;

namespace Plugin.InputKit.Shared.Controls
{
    public class RadioButtonGroupView : StackLayout
    {
        public object SelectedItem => Children.OfType<RadioButton>().FirstOrDefault(r => r.IsChecked)?.Value;

        internal void Select(RadioButton selected)
        {
            foreach (var radio in Children.OfType<RadioButton>())
                if (radio != selected)
                    radio.IsChecked = false;
        }

        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);
            if (child is RadioButton radio && radio.IsChecked)
                Select(radio);
        }
    }
}
