/*
 * Button subclass whose SendClicked runs the bound command, then raises its own Clicked event.
 */
using System;
using Xamarin.Forms;
using System.Windows.Input;

namespace branebex
{
    public class ButtonTextAlign : Button
    {
        /// <summary>
        /// Hides the base Button's Clicked, so handlers added through this type run only when
        /// SendClicked is called.
        /// </summary>
        public event EventHandler Clicked;

        public void SendClicked()
        {
            ICommand currentCommand = this.Command;
            if (currentCommand != null)
                currentCommand.Execute(CommandParameter);
            if (Clicked != null)
                this.Clicked(this, EventArgs.Empty);
        }
    }
}
