// Stand-in for the InPhoto camera program (not rebuilt: no camera is captured). Started with no
// arguments from its session folder, it reads the session's Config.json, where InPhotoLauncher
// writes it, and saves a blank portrait at Core.ImageFolder + Core.ImagePrefix + ".jpg".
// "inphoto.exe --register" registers its folder as a session under
// HKLM\Software\Biometrika\InPhoto\Sessions.
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;

var session = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Name;
if (args.Length > 0 && args[0] == "--register")
{
    Registry.LocalMachine.CreateSubKey($@"Software\Biometrika\InPhoto\Sessions\{session}")!.Close();
    Console.WriteLine($"InPhoto session {session} registered");
    return;
}

var root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), $@"Biometrika\InPhoto\{session}");
var core = JObject.Parse(File.ReadAllText(Path.Combine(root, "Config.json")))["Core"]!;
var folder = (string)core["ImageFolder"]!;
Directory.CreateDirectory(folder);
using var portrait = new Bitmap(413, 531);
using (var graphics = Graphics.FromImage(portrait))
{
    graphics.Clear(Color.White);
}

portrait.Save(Path.Combine(folder, (string)core["ImagePrefix"]! + ".jpg"), ImageFormat.Jpeg);
