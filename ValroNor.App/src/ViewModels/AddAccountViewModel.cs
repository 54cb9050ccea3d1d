/*
 * Drives the add-booster screen, where the user picks a provider type, enters a username or URL,
 * optionally loads and picks a post, then spends credits to add it. Setting Provider looks up the
 * matching App.Providers entry, which decides whether a post must be picked, what prompt is shown
 * and what the booster costs. LoadInfo fetches account info and fills Medias for the picker.
 * AddAccount checks the inputs, compares Cost with App.Credits, sends the request and, on success,
 * updates the credits, pops the page and broadcasts "AccountAdded". Both commands read and set
 * IsBusy, so neither starts while the other is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Collections.ObjectModel;
using ValroNor.App.Services;
using Xamarin.Forms;
using ValroNor.DTO.Responses;
using ValroNor.DTO;
using Xamarin;
using ValroNor.App.WebClient;
using ValroNor.DTO.Requests;
using ValroNor.App.Utils;
using ValroNor.App.Pages;

namespace ValroNor.App.ViewModels
{
    public class AddAccountViewModel: BaseViewModel
    {
        ITotalClient client;
        IDeviceInfoService deviceInfo;

        public AddAccountViewModel()
        {
            Title = "Add a Booster";

            client = new TotalClient();
            // Supplies the DeviceId and PackageName that are sent with every add request.
            deviceInfo = DependencyService.Get<IDeviceInfoService>();

            // Created once here and later only cleared and refilled, so anything bound to it keeps
            // the same collection instance.
            Medias = new ObservableCollection<MediaResponse>();
        }

        public override Type PageType
        {
            get { return typeof(AddAccountPage); }
        }

        string _usernameOrId;
        public string UsernameOrId 
        {
            get { return _usernameOrId; }
            set
            {
                _usernameOrId = value;
                PropertyHasChanged("UsernameOrId");
            }
        }

        string _provider;
        public string Provider 
        {
            get { return _provider; }
            set 
            { 
                _provider = value;
                PropertyHasChanged("Provider");

                // Clearing the provider hides the picker and blanks the prompt, so the fallback
                // below puts back the default prompt.
                if (value == null)
                {
                    MediaPickerVisible = false;
                    PromptText = "";
                }
                else
                {
                    var providerInfo = App.Providers.FirstOrDefault(x => x.Provider == value);
                    // For an unknown provider, picker visibility, prompt and cost keep whatever
                    // the previous selection set.
                    if (providerInfo != null)
                    {
                        MediaPickerVisible = providerInfo.MediaSelectionEnabled;
                        PromptText = providerInfo.PromptText;
                        Cost = providerInfo.AccountCost;
                    }
                }

                // Runs after either branch, so a null provider or one whose PromptText is empty
                // gets the default prompt.
                if (string.IsNullOrEmpty(PromptText))
                    PromptText = "Enter username or URL...";
            }
        }

        bool _mediaPickerVisible;
        public bool MediaPickerVisible
        {
            get { return _mediaPickerVisible; }
            set
            {
                _mediaPickerVisible = value;
                PropertyHasChanged("MediaPickerVisible");
            }
        }

        public ICommand AddAccount
        {
            get
            {
                // A new Command is built each time the getter is read; a tap while a request is
                // running is ignored by the IsBusy check.
                return new Command(async () =>
                {
                    if (IsBusy)
                        return;

                    if (string.IsNullOrEmpty(Provider))
                    {
                        await Alert("You have to select the Booster type");
                        return;
                    }

                    // The prompt is reused in the message, e.g. the default "Enter username or
                    // URL..." gives "You have to enter username or URL...".
                    if (string.IsNullOrEmpty(UsernameOrId))
                    {
                        await Alert("You have to " + LowerFirstLetter(PromptText));
                        return;
                    }

                    // When the provider needs a post, the chosen media is what gets sent instead
                    // of the typed name, so one must be selected.
                    if (MediaPickerVisible && SelectedMedia == null)
                    {
                        await Alert("You have to select a media/post");
                        return;
                    }

                    // The credit check is local and comes before any network call. With Cost 50
                    // and App.Credits 30 the user is offered a purchase, and the command returns
                    // without adding anything, whichever answer they give.
                    if (Cost > App.Credits)
                    {
                        var buy = await Application.Current.MainPage.DisplayAlert(App.APP_TITLE, "You don't have enough Credits!", "Buy Credits", "Later");
                        if (buy)
                        {
                            await App.NavigationPage.PushAsync(new BuyCoinsPage());
                        }
                        return;
                    }

                    // Set only after every check passes, so the early returns above never leave
                    // the view model busy.
                    IsBusy = true;

                    try
                    {
                        // Sends the typed text when there is no picker. Otherwise it sends the
                        // selected media's Code, or its Id when Code is null.
                        var addAccountResponse = await client.AddAccount(OS, deviceInfo.DeviceId, deviceInfo.PackageName, new AddAccountRequest
                        {
                            Provider = Provider,
                            UsernameOrId = !MediaPickerVisible ? UsernameOrId : (SelectedMedia.Code ?? SelectedMedia.Id)
                        });

                        // A null response is turned into an exception so it reaches the general
                        // handler and its connectivity alert.
                        if (addAccountResponse == null)
                            throw new Exception("addAccountResponse null!");

                        // A rejection from the server shows its message and keeps the page open,
                        // so the user can correct the input.
                        if (!string.IsNullOrEmpty(addAccountResponse.ErrorMessage))
                        {
                            await Alert(addAccountResponse.ErrorMessage);
                            IsBusy = false;
                            return;
                        }

                        IsBusy = false;
                        // Credits are replaced with the server's remaining count instead of
                        // subtracting Cost locally.
                        App.Credits = addAccountResponse.RemainingCredits;
                        await App.NavigationPage.PopAsync();

                        // Sent after the page is popped. The new account's info goes to any
                        // MessagingCenter subscriber of "AccountAdded".
                        MessagingCenter.Send(this, "AccountAdded", addAccountResponse.AccountInfo);
                    }
                    catch (TaskCanceledException) { }
                    catch (Exception ex)
                    {
                        IsBusy = false;
                        if (App.UseXamarinInsights)
                            Insights.Report(ex, "AddAccount", "AddAccountViewModel", Insights.Severity.Warning);
                        Alert("Cannot add account. Check your connectivity.");
                    }
                    // Also reached after a canceled request, which is swallowed without an alert,
                    // so cancellation clears the busy state too.
                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// Filled by LoadInfo from the fetched account's medias.
        /// </summary>
        public ObservableCollection<MediaResponse> Medias { get; set; }
        MediaResponse _selectedMedia;
        /// <summary>
        /// Reset to null at the start of every LoadInfo, so a post from an earlier account is not
        /// kept.
        /// </summary>
        public MediaResponse SelectedMedia
        {
            get
            {
                return _selectedMedia;
            }

            set
            {
                _selectedMedia = value;
                PropertyHasChanged("SelectedMedia");
            }
        }

        string _promptText;
        public string PromptText
        {
            get { return _promptText; }
            set
            {
                _promptText = value;
                PropertyHasChanged("PromptText");
            }
        }

        /// <summary>
        /// Holds the latest GetInfo response, including its error message when the lookup failed.
        /// </summary>
        InfoResponse _info;
        public InfoResponse Info
        {
            get
            {
                return _info;
            }
            set
            {
                _info = value;
                PropertyHasChanged("Info");
            }
        }

        /// <summary>
        /// Taken from the provider's AccountCost, and checked against App.Credits before adding.
        /// </summary>
        int _cost;
        public int Cost
        {
            get { return _cost; }
            set
            {
                _cost = value;
                PropertyHasChanged("Cost");
            }
        }

        public Command LoadInfo
        {
            get
            {
                // Runs the same provider and username checks as AddAccount, but no credit check,
                // because it only reads account info.
                return new Command(
                    async () =>
                    {
                        if (IsBusy)
                            return;

                        if (string.IsNullOrEmpty(Provider))
                        {
                            await Alert("You have to select the Booster type");
                            return;
                        }

                        if (string.IsNullOrEmpty(UsernameOrId))
                        {
                            await Alert("You have to " + LowerFirstLetter(PromptText));
                            return;
                        }

                        try
                        {
                            // A timing trace when insights are enabled, otherwise a DummyInsights
                            // object, so the same using block disposes whichever one was chosen.
                            using (var trace = App.UseXamarinInsights ? Insights.TrackTime("Loading Info", "Provider", Provider) : new DummyInsights())
                            {
                                IsBusy = true;
                                SelectedMedia = null;

                                Info = await client.GetInfo(Provider, UsernameOrId);
                                // Cleared only after the response arrives, and before its error is
                                // checked, so a failed lookup leaves the picker empty.
                                Medias.Clear();

                                if (!string.IsNullOrEmpty(Info.ErrorMessage))
                                {
                                    IsBusy = false;
                                    await Alert(Info.ErrorMessage);
                                    return;
                                }

                                if (Info.Medias != null)
                                {
                                    foreach (var media in Info.Medias)
                                    {
                                        Medias.Add(media);
                                    }
                                }

                                // A non-empty UsernameOrId from the server overwrites what the
                                // user typed, so a later AddAccount sends the server's form.
                                if (!string.IsNullOrEmpty(Info.UsernameOrId))
                                    UsernameOrId = Info.UsernameOrId;
                            }
                        }
                        catch (Exception ex)
                        {
                            if (App.UseXamarinInsights)
                            {
                                var properties = new Dictionary<string, string> {
                                { "ViewModel", "ConfirmViewModel" },
                                { "Method", "LoadInfo" },
                                { "Provider", Provider.ToString() },
                                { "UsernameOrId", UsernameOrId ?? "(null)" },
                                };
                                Insights.Report(ex, properties, Insights.Severity.Warning);
                            }

                            // Quotes the user's input, which may be a typo, and clears busy so
                            // either command can be tried again.
                            Alert($"Cannot get info for \"{UsernameOrId}\". Please check your connectivity or spelling.", "Hmmm...");
                            IsBusy = false;
                            return;
                        }
                        IsBusy = false;


                    }
                );
            }
        }

        /// <summary>
        /// Null or empty text is returned unchanged, and a single character is lowercased. Longer
        /// text lowers only its first character, e.g. "Enter URL" becomes "enter URL".
        /// </summary>
        string LowerFirstLetter(string text)
        {
            if (string.IsNullOrEmpty(text)) 
                return text; 
            if (text.Length < 2) 
                return text.ToLowerInvariant(); 
            return text.Substring(0, 1).ToLowerInvariant() + text.Substring(1); 
        }
    }
}
