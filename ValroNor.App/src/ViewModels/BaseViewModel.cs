/*
 * Shared base of the view models: the bindable Title and IsBusy, change notification by property
 * name, the page type each view model drives, an appearing hook and the alert every screen uses.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using ValroNor.DTO.Enums;
using Xamarin.Forms;

namespace ValroNor.App.ViewModels
{
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public static OS OS
        {
            get { return Device.OnPlatform(OS.iOS, OS.Android, OS.WindowsPhone); }
        }

        public abstract Type PageType { get; }

        string _title;
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                PropertyHasChanged("Title");
            }
        }

        bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                PropertyHasChanged("IsBusy");
            }
        }

        public void PropertyHasChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void OnAppearing()
        {
        }

        /// <summary>
        /// A one-button dialog on the main page; a null title shows the app's title.
        /// </summary>
        public Task Alert(string message, string title = null, string button = "OK")
        {
            return Application.Current.MainPage.DisplayAlert(title ?? App.APP_TITLE, message, button);
        }
    }
}
