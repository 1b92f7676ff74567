using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo ("ChartExample")]
[assembly: InternalsVisibleTo ("MPAndroidChart.Tests")]
