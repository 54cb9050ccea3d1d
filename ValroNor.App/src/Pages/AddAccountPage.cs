/*
 * Builds the add-booster screen in code: a provider picker, the username entry with the
 * provider's prompt, a Load button, the loaded profile, the post picker, the cost and the Add
 * button. Every value and action is bound by name to an AddAccountViewModel.
 */
using System.Linq;
using ValroNor.App.Converters;
using ValroNor.App.ViewModels;
using ValroNor.App.Views;
using Xamarin.Forms;

namespace ValroNor.App.Pages
{
    /// <summary>
    /// No BindingContext is set here, so every binding below resolves only after the caller assigns
    /// an AddAccountViewModel; all but the title use nameof, so renaming a view model property
    /// breaks the build rather than the binding.
    /// </summary>
    public class AddAccountPage : ContentPage
    {
        public AddAccountPage()
        {
            // The items are the Provider strings of App.Providers, so the two-way SelectedItem
            // binding writes one of those strings into the view model's Provider; the converter
            // changes only the text shown for each item.
            var providerPicker = new Picker
            {
                Title = "Booster type",
                ItemsSource = App.Providers.Select(x => x.Provider).ToList(),
                ItemDisplayBinding = new Binding(".", converter: new ProviderNameConverter())
            };
            providerPicker.SetBinding(Picker.SelectedItemProperty, new Binding(nameof(AddAccountViewModel.Provider), BindingMode.TwoWay));

            var usernameEntry = new Entry();
            // Two-way, so each keystroke updates UsernameOrId, and a value set by the view model
            // shows in the entry.
            usernameEntry.SetBinding(Entry.TextProperty, new Binding(nameof(AddAccountViewModel.UsernameOrId), BindingMode.TwoWay));
            usernameEntry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(AddAccountViewModel.PromptText)));

            var loadButton = new Button { Text = "Load" };
            // The button runs LoadInfo and, as with any bound command, is enabled only while that
            // command can execute.
            loadButton.SetBinding(Button.CommandProperty, new Binding(nameof(AddAccountViewModel.LoadInfo)));

            var profile = new ProfileInfo();
            profile.SetBinding(ProfileInfo.ProfileProperty, new Binding(nameof(AddAccountViewModel.Info)));

            // Items come from the Medias binding below and each is shown by its Code property, as
            // MediaResponse has.
            var mediaPicker = new Picker
            {
                Title = "Post",
                ItemDisplayBinding = new Binding("Code")
            };
            mediaPicker.SetBinding(Picker.ItemsSourceProperty, new Binding(nameof(AddAccountViewModel.Medias)));
            mediaPicker.SetBinding(Picker.SelectedItemProperty, new Binding(nameof(AddAccountViewModel.SelectedMedia), BindingMode.TwoWay));
            // The post picker is hidden unless MediaPickerVisible is true.
            mediaPicker.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(AddAccountViewModel.MediaPickerVisible)));

            var costLabel = new Label { HorizontalOptions = LayoutOptions.Center };
            // The format wraps the cost, so a Cost of 30 shows as "Cost: 30 credits".
            costLabel.SetBinding(Label.TextProperty, new Binding(nameof(AddAccountViewModel.Cost), stringFormat: "Cost: {0} credits"));

            var addButton = new Button { Text = "Add" };
            addButton.SetBinding(Button.CommandProperty, new Binding(nameof(AddAccountViewModel.AddAccount)));

            // The page title follows the view model's Title, bound by name as a plain string.
            this.SetBinding(TitleProperty, new Binding("Title"));

            // The stack sits in a ScrollView so the controls can still be reached on a short
            // screen; the child order is the top-to-bottom order on screen.
            Content = new ScrollView
            {
                Content = new StackLayout
                {
                    Padding = 10,
                    Spacing = 10,
                    Children = { providerPicker, usernameEntry, loadButton, profile, mediaPicker, costLabel, addButton }
                }
            };
        }
    }
}
