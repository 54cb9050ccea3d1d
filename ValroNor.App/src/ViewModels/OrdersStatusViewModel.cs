/*
 * Drives the orders status screen: each appearance replaces the bound collection with this
 * device's orders from the server, and a failed request shows the connectivity alert.
 */
using System;
using System.Collections.ObjectModel;
using ValroNor.App.Pages;
using ValroNor.App.Services;
using ValroNor.App.WebClient;
using ValroNor.DTO.Responses;
using Xamarin.Forms;

namespace ValroNor.App.ViewModels
{
    /// <summary>
    /// Orders is a single collection for the view model's whole life, cleared and refilled in
    /// place; its setter raises no change notice, so a bound list follows it only through the
    /// collection's own notifications.
    /// </summary>
    public class OrdersStatusViewModel : BaseViewModel
    {
        ITotalClient client;
        IDeviceInfoService deviceInfo;

        public OrdersStatusViewModel()
        {
            Title = "Orders";
            // Both services are resolved once, when the view model is built.
            client = DependencyService.Get<ITotalClient>();
            deviceInfo = DependencyService.Get<IDeviceInfoService>();
            Orders = new ObservableCollection<OrderStatusResponse>();
        }

        public override Type PageType { get { return typeof(OrdersStatusPage); } }

        public ObservableCollection<OrderStatusResponse> Orders { get; set; }

        /// <summary>
        /// async void: the caller returns at the first await and cannot wait for the reload, so
        /// appearing twice quickly can start two requests, and each clears and refills Orders when
        /// its answer arrives.
        /// </summary>
        public override async void OnAppearing()
        {
            base.OnAppearing();
            IsBusy = true;
            try
            {
                var res = await client.GetOrdersStatus(deviceInfo.DeviceId);
                // Orders is cleared only once the answer has come, so the old list stays on screen
                // while loading and after a failure.
                Orders.Clear();
                // A reply whose Orders is null throws here, and the catch below turns that into
                // the same connectivity alert as a failed request.
                foreach (var order in res.Orders)
                    Orders.Add(order);
            }
            catch (Exception)
            {
                // The alert task is not awaited, so IsBusy turns false while the dialog is still
                // open.
                Alert("Cannot load your orders. Please check your connectivity");
            }
            // Because the catch handles every exception, this line runs after both success and
            // failure.
            IsBusy = false;
        }
    }
}
