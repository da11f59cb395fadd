namespace ServiceToolAccuPocket.Controls
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Media.Animation;

	public partial class AccuCell : UserControl
	{
		public static readonly DependencyProperty UnitProperty = DependencyProperty.Register("Unit", typeof(string), typeof(AccuCell), new FrameworkPropertyMetadata());
		public string Unit
		{
			get { return (string)GetValue(UnitProperty); }
			set { SetValue(UnitProperty, value); }
		}
		/// <summary>
		/// Uavg and Ucell have a change callback that recolors the cell; CellIndex changes trigger
		/// nothing.
		/// </summary>
		public static readonly DependencyProperty UavgProperty = DependencyProperty.Register("Uavg", typeof(float), typeof(AccuCell), new FrameworkPropertyMetadata(OnUCellChanged));

		/// <summary>
		/// Allowed deviation in percent, e.g. at 5% an average of 3.6 V gives a band of 3.42 V to
		/// 3.78 V.
		/// </summary>
		private const float MaxTolerancePct = 5.0f;

		private static readonly Color InToleranceColor = Colors.Green;

		private static readonly Color OutOfToleranceColor = Colors.Red;

		/// <summary>
		/// Get or sets the average cell voltage, in the unit of Ucell (mV).
		/// </summary>
		/// <value>The cell's average voltage.</value>
		public float Uavg
		{
			get
			{
				return (float)GetValue(UavgProperty);
			}

			set
			{
				SetValue(UavgProperty, value);
			}
		}

		/// <summary>
		/// The dependency property for the CellIndex.
		/// </summary>
		public static readonly DependencyProperty CellIndexProperty = DependencyProperty.Register("CellIndex", typeof(int), typeof(AccuCell), new FrameworkPropertyMetadata());

		/// <summary>
		/// Gets or sets the cell index.
		/// </summary>
		/// <value>The cell's index.</value>
		public int CellIndex
		{
			get { return (int)GetValue(CellIndexProperty); }
			set { SetValue(CellIndexProperty, value); }
		}

		/// <summary>
		/// The BatteryColor's dependency property.
		/// </summary>
		public static readonly DependencyProperty BatteryColorProperty = DependencyProperty.Register("BatteryColor", typeof(Color), typeof(AccuCell), new PropertyMetadata(InToleranceColor));

		/// <summary>
		/// Gets or sets the BatteryColor.
		/// </summary>
		/// <value>The color of the battery.</value>
		public Color BatteryColor
		{
			get { return (Color)GetValue(BatteryColorProperty); }
			set { SetValue(BatteryColorProperty, value); }
		}

		/// <summary>
		/// Ucell is an int while Uavg is a float; both are given in mV.
		/// </summary>
		public static readonly DependencyProperty UcellProperty = DependencyProperty.Register("Ucell", typeof(int), typeof(AccuCell), new FrameworkPropertyMetadata(OnUCellChanged));
		public int Ucell
		{
			get { return (int)GetValue(UcellProperty); }
			set { SetValue(UcellProperty, value); }
		}

		/// <summary>
		/// Colors the cell InToleranceColor while Ucell lies within MaxTolerancePct of Uavg, else
		/// OutOfToleranceColor.
		/// </summary>
		private static void OnUCellChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			AccuCell cell = (AccuCell)d;
			bool inTolerance = System.Math.Abs(cell.Ucell - cell.Uavg) <= cell.Uavg * MaxTolerancePct / 100;
			cell.BatteryColor = inTolerance ? InToleranceColor : OutOfToleranceColor;
		}

		/// <summary>
		/// Initializes a new instance of the AccuCell class.
		/// </summary>
		public AccuCell()
		{
			this.InitializeComponent();
		}
	}
}
