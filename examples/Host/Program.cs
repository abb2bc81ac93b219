// Starts the app as the device does and prints what its first page shows.
using Host;

var window = DeviceHost.Start();
var page = DeviceHost.FirstPage(window);
Console.WriteLine($"First page: {page.GetType().Name}");
foreach (var text in DeviceHost.Texts(page))
    Console.WriteLine(text);
