// Seeds the registry that plpkt14 reads with one trader's monitors and securities, under the
// base key that plpkt14.Configuration.Settings names. Run it with the same MONO_REGISTRY_PATH
// as plpkt14.exe:  csharp -r:OUTPUT/plpkt14.exe plpkt14/seed-registry.csx
using System.Reflection;
using Microsoft.Win32;

string baseKeyName = (string)typeof(plpkt14.Configuration.Settings).GetField("BASE_KEY_NAME", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
RegistryKey trader = Registry.LocalMachine.CreateSubKey(baseKeyName + @"\1");

// Monitors\name:number holds the monitor's values and one subkey per security on it.
RegistryKey prices = trader.CreateSubKey(@"Monitors\Prices:12");
prices.SetValue("PageSize", 20);
prices.SetValue("Slot", (int)'F');
prices.SetValue("AccessType", 23);
prices.SetValue("YellowKey", 8);
string[,] lines = { {"US912828AA1", "1", "2", "UST 2Y"}, {"US912828BB2", "1", "1", "UST 5Y"}, {"US912828CC3", "2", "1", "UST 10Y"} };
for (int i = 0; i < lines.GetLength(0); i++)
{
	RegistryKey security = prices.CreateSubKey(lines[i, 0]);
	security.SetValue("PageNumber", int.Parse(lines[i, 1]));
	security.SetValue("LineNumber", int.Parse(lines[i, 2]));
	security.SetValue("ShortName", lines[i, 3]);
	security.SetValue("BkAccessType", 23);
}

// Securities\id lists the securities; those no monitor holds show in the left panel.
foreach (string id in new string[] {"US912828AA1", "XS0000000011", "XS0000000022"})
{
	trader.CreateSubKey(@"Securities\" + id);
}
