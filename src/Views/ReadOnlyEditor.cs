/*
 * An editor subclass that adds no behaviour to the base Editor.
 */
using Xamarin.Forms;

namespace Instaboost.Views
{
    public class ReadOnlyEditor : Editor
    {
        public ReadOnlyEditor()
        {
        }
    }
}
