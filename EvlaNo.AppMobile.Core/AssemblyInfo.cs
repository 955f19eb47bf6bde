using Xamarin.Forms.Xaml;

// Every XAML file is compiled by XamlC, including App.xaml and Colors.xaml whose code-behind has no
// attribute of its own.
[assembly: XamlCompilation(XamlCompilationOptions.Compile)]

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("EvlaNo.Tests")]
