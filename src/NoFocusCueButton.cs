/*
 * Button that never draws the keyboard focus rectangle, because ShowFocusCues always returns
 * false.
 */
using System.Windows.Forms;

namespace WakfuLancher
{
    class NoFocusCueButton : Button
    {
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
    }
}
