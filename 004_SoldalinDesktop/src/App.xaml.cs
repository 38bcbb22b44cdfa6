using System.Windows;

namespace Soldalin.Desktop;

/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App : Application;
