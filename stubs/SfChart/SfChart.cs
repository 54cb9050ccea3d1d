/*
 * Stand-in for Syncfusion's SfChart for Xamarin.Forms, a chart renderer that can't be had here:
 * the members the account page uses. The chart is a plain view that holds its axes, behaviours
 * and series, hands its binding context to its series, and draws nothing; a series keeps the
 * items bound to it.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public enum ChartColorPalette
    {
        Metro,
        Pastel
    }

    /// <summary>
    /// Only the ellipse marker exists in this stub, while Syncfusion's DataMarkerType also offers
    /// other shapes such as Square and Diamond.
    /// </summary>
    public enum DataMarkerType
    {
        Ellipse
    }

    public class SfChart : View
    {
        public SfChart()
        {
            ChartBehaviors = new ObservableCollection<ChartBehavior>();
            Series = new ObservableCollection<ChartSeries>();
            Series.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null)
                    foreach (ChartSeries series in e.NewItems)
                        SetInheritedBindingContext(series, BindingContext);
            };
        }

        public ChartColorModel ColorModel { get; set; }
        public ObservableCollection<ChartBehavior> ChartBehaviors { get; private set; }
        public ChartAxis PrimaryAxis { get; set; }
        public ChartAxis SecondaryAxis { get; set; }
        public ObservableCollection<ChartSeries> Series { get; private set; }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var series in Series)
                SetInheritedBindingContext(series, BindingContext);
        }
    }

    public class ChartColorModel
    {
        public ChartColorPalette Palette { get; set; }
    }

    public class ChartBehavior
    {
    }

    /// <summary>
    /// Zoom and pan have no settings and do nothing in this stub, unlike Syncfusion's, whose
    /// properties such as EnableZooming and EnablePanning switch those gestures on the chart.
    /// </summary>
    public class ChartZoomPanBehavior : ChartBehavior
    {
    }

    public class ChartAxisLabelStyle
    {
        public Color TextColor { get; set; }
        public Font Font { get; set; }
        public string LabelFormat { get; set; }
    }

    public class ChartLineStyle
    {
        public Color StrokeColor { get; set; }
    }

    public abstract class ChartAxis
    {
        public ChartAxisLabelStyle LabelStyle { get; set; }
        public ChartLineStyle AxisLineStyle { get; set; }
    }

    public class DateTimeAxis : ChartAxis
    {
    }

    public class NumericalAxis : ChartAxis
    {
    }

    public class ChartDataMarker
    {
        public DataMarkerType MarkerType { get; set; }
        public bool ShowLabel { get; set; }
        public bool ShowMarker { get; set; }
        public double MarkerWidth { get; set; }
        public double MarkerHeight { get; set; }
        public Color MarkerColor { get; set; }
        public Color MarkerBorderColor { get; set; }
        public double MarkerBorderWidth { get; set; }
    }

    public abstract class ChartSeries : BindableObject
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(ChartSeries));

        public object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public Color Color { get; set; }
        public ChartDataMarker DataMarker { get; set; }
    }

    public class FastLineSeries : ChartSeries
    {
        public double StrokeWidth { get; set; }
    }

    public class ChartDataPoint
    {
        public ChartDataPoint(object xValue, double yValue)
        {
            XValue = xValue;
            YValue = yValue;
        }

        public object XValue { get; set; }
        public double YValue { get; set; }
    }
}
