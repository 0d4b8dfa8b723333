// Stand-in for the Telerik RadGauge for Silverlight, outside code that can't be had here:
// the four classes that the station page's MainPage.xaml nests, mapped to Telerik's xmlns,
// with a needle that shows its Value.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.Gauge")]

namespace Telerik.Windows.Controls.Gauge
{
    /// <summary>
    /// The gauge: holds a RadialScale
    /// </summary>
    public class RadialGauge : ContentControl
    {
    }

    /// <summary>
    /// The scale, 0 to 100: holds an IndicatorList
    /// </summary>
    public class RadialScale : ContentControl
    {
    }

    /// <summary>
    /// The indicators of a scale, such as a Needle
    /// </summary>
    public class IndicatorList : ItemsControl
    {
    }

    /// <summary>
    /// A needle that turns from -135 degrees at Value 0 to 135 degrees at Value 100
    /// </summary>
    public class Needle : ContentControl
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double), typeof(Needle), new PropertyMetadata(0.0, OnValueChanged));

        readonly RotateTransform rotation = new RotateTransform { Angle = -135 };

        public Needle()
        {
            Content = new Rectangle { Width = 4, Height = 80, Fill = new SolidColorBrush(Colors.Red), RenderTransformOrigin = new Point(0.5, 1), RenderTransform = rotation };
        }

        /// <summary>
        /// The value the needle points at
        /// </summary>
        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Needle)d).rotation.Angle = -135 + 2.7 * (double)e.NewValue;
        }
    }
}
