// The host's part, as Unity plays it: loads one scene from the stand-in's table, plays a user's
// steps on it, and prints the log and, at the end, the screen.
// dotnet run --project example -- [--android] [set:...] <Scene> [step ...]
// steps: tap:<Object> | tap:<x>,<y> | drag:<x>,<y>:<x>,<y> (screen pixels from the bottom left,
// 1280 x 720) | wait:<seconds> | pause | resume | call:<Script>.<Method>[:<arg>,...] |
// set:<Class>.<field>=<value> | get:<Class>.<field>
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Converts with the invariant culture, so "0.5" reads as one half on any machine. Text that
    /// does not fit the type throws, which ends the run.
    /// </summary>
    static object To(string text, Type type) => Convert.ChangeType(text, type, CultureInfo.InvariantCulture);

    /// <summary>
    /// "x,y" becomes a pixel point with z 0, so "640,360" is the middle of the 1280 x 720 screen.
    /// Any text without exactly one comma is taken as an object's name, and Engine.PointOf gives
    /// that object's screen point.
    /// </summary>
    static Vector3 Point(string text)
    {
        var xy = text.Split(',');
        return xy.Length == 2 ? new Vector3((float)To(xy[0], typeof(float)), (float)To(xy[1], typeof(float)), 0) : Engine.PointOf(text);
    }

    /// <summary>A public static field of one of the game's classes, as Class.field.</summary>
    static FieldInfo Field(string name)
    {
        // Splits at the last dot, so "Levelcom.Levelinc" gives the class "Levelcom" and the field
        // "Levelinc". The class is looked up in the assembly that holds MenuPage, and only public
        // static fields are found. An unknown class or field ends the run with an exception.
        var dot = name.LastIndexOf('.');
        return typeof(MenuPage).Assembly.GetType(name[..dot]).GetField(name[(dot + 1)..], BindingFlags.Public | BindingFlags.Static);
    }

    static int Main(string[] args)
    {
        // Arguments run in the order given, each as soon as it is read. A set: placed before the
        // scene name takes effect before that scene's Awake and Start, and taps placed after it
        // act on that scene.
        foreach (var arg in args)
        {
            // The kind is the text before the first colon. An argument with no colon (a scene
            // name, pause, resume or --android) is matched whole; then colon is -1, so rest is the
            // whole argument.
            var colon = arg.IndexOf(':');
            var rest = arg[(colon + 1)..];
            switch (colon < 0 ? arg : arg[..colon])
            {
                case "--android": Application.platform = RuntimePlatform.Android; break;
                case "set":
                    // The value after the first '=' is converted to the field's own type, so
                    // "set:Levelcom.Levelinc=2" stores the int 2.
                    var field = Field(rest[..rest.IndexOf('=')]);
                    field.SetValue(null, To(rest[(rest.IndexOf('=') + 1)..], field.FieldType));
                    break;
                case "get": Console.WriteLine(rest + " = " + Field(rest).GetValue(null)); break;
                case "tap": Engine.Tap(Point(rest)); break;
                case "drag":
                    // The two points are split at colons because each point's own coordinates are
                    // split at a comma: "drag:100,200:900,200" drags from 100,200 to 900,200.
                    var ends = rest.Split(':');
                    Engine.Drag(Point(ends[0]), Point(ends[1]));
                    break;
                // Engine.Wait runs seconds / 0.05 frames, rounded, so "wait:2" plays 40 frames.
                case "wait": Engine.Wait((float)To(rest, typeof(float))); break;
                case "pause": Engine.Pause(true); break;
                case "resume": Engine.Pause(false); break;
                case "call":
                    // The script is the first component, on any object, whose class name matches
                    // the text before the dot. The method is found by name among its public
                    // methods. The comma-separated values are converted one by one to the types of
                    // its parameters, so a method with more parameters than values given cannot be
                    // called.
                    var parts = rest.Split(':');
                    var dot = parts[0].IndexOf('.');
                    var script = Engine.objects.SelectMany(o => o.components).First(c => c.GetType().Name == parts[0][..dot]);
                    var method = script.GetType().GetMethod(parts[0][(dot + 1)..]);
                    var values = parts.Length > 1 ? parts[1].Split(',') : new string[0];
                    method.Invoke(script, method.GetParameters().Select((p, i) => To(values[i], p.ParameterType)).ToArray());
                    break;
                default:
                    // Any other argument is a scene name, compared without case. An unknown one
                    // lists the scenes and exits with code 1, and the arguments after it are not
                    // run.
                    if (!Scenes.table.ContainsKey(arg))
                    {
                        Console.Error.WriteLine("No scene or step " + arg + "; scenes: " + string.Join(", ", Scenes.table.Keys));
                        return 1;
                    }
                    // Load builds the objects and runs Awake. The one frame after it runs Start
                    // and the first Update, so the scene is live before the next step.
                    Engine.Load(arg);
                    Engine.Frame();
                    break;
            }
        }

        // After the last step, each object's state is printed, then the labels of the last frame,
        // then the saved values.
        Console.WriteLine("-- screen");
        foreach (var o in Engine.objects)
        {
            var p = o.transform.position;
            var texture = o.renderer.material.mainTexture;
            var gui = o.guiTexture;
            // Invariant formatting keeps the dot as the decimal sign in the printed numbers.
            Console.WriteLine(FormattableString.Invariant($"{o.name}: position ({p.x:0.###}, {p.y:0.###}, {p.z:0.###}) alpha {o.renderer.material.color.a:0.##}")
                + (texture != null ? " texture " + texture.name : "")
                + (gui != null ? FormattableString.Invariant($" enabled {gui.enabled} size {gui.pixelInset.width:0.#} x {gui.pixelInset.height:0.#}") : ""));
        }
        Console.WriteLine("labels: " + string.Join(", ", Engine.labels));
        // The file exists only once some run has called PlayerPrefs.SetInt with a path set, so a
        // run that saved nothing prints no saved line.
        if (File.Exists(PlayerPrefs.path)) Console.WriteLine("saved: " + string.Join(", ", File.ReadAllLines(PlayerPrefs.path)));
        return 0;
    }
}
