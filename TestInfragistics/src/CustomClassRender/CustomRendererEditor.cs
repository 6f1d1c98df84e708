/*
 * Empty subclasses of the Xamarin.Forms Editor, Entry and Picker, with no added members or
 * behaviour.
 */
using Xamarin.Forms;
using TestInfragistics.CustomClassRender;

namespace TestInfragistics.CustomClassRender
{
    #region EDITOR

    public class CustomEditor : Editor
    {

    }

    #endregion

    #region ENTRY

    public class CustomEntry : Entry
    {

    }

    #endregion

    #region PICKER

    public class CustomPicker : Picker
    {
    }

    #endregion
}
