// The host plays the engine's part: it builds the first scene, starts the server stand-ins, runs frames,
// prints the screen as text and takes typed commands (wait SECONDS, screen, click PATH, type PATH TEXT, tap X Y, quit,
// php stop, php start); tap X Y is the mouse's first button down and up at screen pixel X,Y of the 1280x720 screen,
// from its bottom left. With --php-down the PHP stand-in starts stopped; --debug turns the build's debug setting on
// (the debug overlay); --notices FILE has the PHP stand-in serve the pre-login notices of that JSON file;
// --php-data FILE gives the PHP and store stand-ins the operator's data (in the form of stubs/Servers/PhpServer.json).
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] _args)
        {
            Assembly game = Assembly.Load("Game");
            // Frames run in real time, as on a device: the servers and the client's timeouts count the same seconds.
            Engine.Paced = true;
            // --pc runs the build as a PC build (account and password login instead of the device SDK's).
            if (Array.IndexOf(_args, "--pc") >= 0) Application.platform = RuntimePlatform.WindowsPlayer;
            Engine.RunInitializeOnLoadMethods(game);
            StandIns.start(Array.IndexOf(_args, "--php-down") >= 0);
            int notices = Array.IndexOf(_args, "--notices");
            if (notices >= 0 && notices + 1 < _args.Length) StandIns.php.beforeNoticeFile = System.IO.Path.GetFullPath(_args[notices + 1]);
            int data = Array.IndexOf(_args, "--php-data");
            if (data >= 0 && data + 1 < _args.Length) Servers.PhpServer.dataFile = System.IO.Path.GetFullPath(_args[data + 1]);
            if (Array.IndexOf(_args, "--debug") >= 0) GarvaFen.ALSOGlobalSetting.Instance.isShowDebug = true;
            FirstScene.build(game);
            // --sdk-test adds the SDK test panel's scene (SDKLogin_Test: a button for each of its test calls, its log).
            if (Array.IndexOf(_args, "--sdk-test") >= 0) SdkTestScene.build(game);
            Engine.Run(3f);
            Console.WriteLine(TextScreen.Render());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                string[] parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                switch (parts[0])
                {
                    case "wait":
                        Engine.Run(parts.Length > 1 ? float.Parse(parts[1], CultureInfo.InvariantCulture) : 1f);
                        break;
                    case "screen":
                        Console.WriteLine(TextScreen.Render());
                        break;
                    case "click":
                        if (parts.Length < 2 || !TextScreen.Click(line.Substring(6).Trim())) Console.WriteLine("no such button: " + line);
                        Engine.Tick(1f / 30f);
                        break;
                    case "type":
                        if (parts.Length < 3 || !TextScreen.Type(parts[1], parts[2])) Console.WriteLine("no such field: " + line);
                        Engine.Tick(1f / 30f);
                        break;
                    case "tap":
                        if (parts.Length == 3 && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                            && float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y)) Engine.Tap(x, y);
                        else Console.WriteLine("tap takes X Y: " + line);
                        break;
                    case "php":
                        if (parts.Length > 1 && parts[1] == "stop") StandIns.php.Stop();
                        else if (parts.Length > 1 && parts[1] == "start") StandIns.php.Start();
                        break;
                    case "quit":
                        return 0;
                    default:
                        Console.WriteLine("commands: wait SECONDS, screen, click PATH, type PATH TEXT, tap X Y, php stop, php start, quit");
                        break;
                }
            }
            Console.WriteLine(TextScreen.Render());
            return 0;
        }
    }
}
