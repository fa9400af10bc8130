// The host's part: registers the scenes and delivers the player's actions, one a line:
// load N | click OBJECT Component.Method [ARG] | tap OBJECT | run SECONDS | show | inspect OBJECT Component | quit
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Host;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Connects scene indices to their builders and turns each text command into calls on the
    /// loaded scene.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// Index 0 is the menu, 1 to 18 are the missions and 19 is the older-spawner battle.
        /// OlderSpawnerScene is derived from MissionCount, so raising MissionCount moves it.
        /// </summary>
        public const int MainMenuScene = 0;
        public const int MissionCount = 18;
        public const int OlderSpawnerScene = MissionCount + 1;

        /// <summary>
        /// Must run before the first Load, as Program does. Every mission index gets the same
        /// builder call with false, so all 18 missions share one layout.
        /// </summary>
        public static void Setup()
        {
            Engine.RegisterScene(MainMenuScene, MenuScene.Build);
            for (int mission = 1; mission <= MissionCount; mission++)
                Engine.RegisterScene(mission, () => BattleScene.Build(false));
            Engine.RegisterScene(OlderSpawnerScene, () => BattleScene.Build(true));
        }

        // the scene is loaded and shows its first frame, as the player sees it before acting
        public static void Load(int scene)
        {
            SceneManager.LoadScene(scene);
            Engine.Flush();
            Engine.Step(0);
        }

        // the rest of the frame in which the player acted; a scene it loads shows its first frame
        private static void EndFrame()
        {
            // Records the active scene's index before stepping. If the step switched scenes, as a
            // handler calling LoadScene would, a second zero step is taken for the new scene.
            int scene = SceneManager.GetActiveScene().buildIndex;
            Engine.Step(0);
            if (SceneManager.GetActiveScene().buildIndex != scene)
                Engine.Step(0);
        }

        public static void Execute(string line, TextWriter output)
        {
            // Words are split on single spaces with empty entries dropped, so extra spaces are
            // harmless and a blank line does nothing. No argument can contain a space.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return;

            // Each case carries its own argument check, and a failed check falls to default. "load
            // x", "tap" with three words, or "run 1,5" (the invariant culture expects a dot) all
            // print unknown command.
            switch (words[0])
            {
                case "load" when words.Length == 2 && int.TryParse(words[1], out int scene):
                    Load(scene);
                    break;
                case "click" when words.Length >= 3:
                    // A fourth word becomes the single argument, and any words after it are
                    // ignored.
                    Click(words[1], words[2], words.Length > 3 ? words[3] : null, output);
                    break;
                case "tap" when words.Length == 2:
                    // GameObject.Find sees only active objects, so a hidden object reports nothing
                    // to tap. The frame is ended whether or not the tap took.
                    GameObject go = GameObject.Find(words[1]);
                    if (go == null || !Engine.Tap(go))
                        output.WriteLine($"nothing to tap: {words[1]}");
                    EndFrame();
                    break;
                case "run" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                    Engine.Run(seconds);
                    break;
                case "show":
                    Show(output);
                    break;
                case "inspect" when words.Length == 3:
                    Inspect(words[1], words[2], output);
                    break;
                case "quit":
                    Application.Quit();
                    break;
                default:
                    output.WriteLine($"unknown command: {line}");
                    break;
            }
        }

        /// <summary>
        /// Matches on the short type name, so "Image" finds UnityEngine.UI.Image. When two
        /// components share that name, the first one GetComponents returns wins.
        /// </summary>
        private static Component FindComponent(GameObject go, string typeName)
        {
            return go.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == typeName);
        }

        // as a Button's On Click: a public method (no argument or one), or a property's setter; the frame then ends
        private static void Click(string objectName, string target, string arg, TextWriter output)
        {
            GameObject go = GameObject.Find(objectName);
            string[] parts = target.Split('.');
            // The target must be exactly Type.Member. "Text" alone or "A.B.C" gets the same
            // message as a missing object.
            Component component = go == null || parts.Length != 2 ? null : FindComponent(go, parts[0]);
            if (component == null)
            {
                output.WriteLine($"no active object with that component: {objectName} {target}");
                return;
            }

            int argCount = arg == null ? 0 : 1;
            // A method is picked by name and by parameter count: one parameter when an argument is
            // given, none when not. A matching method wins over a property of the same name.
            MethodInfo method = component.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == argCount);
            PropertyInfo property = component.GetType().GetProperty(parts[1], BindingFlags.Public | BindingFlags.Instance);

            try
            {
                if (method != null)
                    method.Invoke(component, argCount == 0 ? null : new[] { Convert(arg, method.GetParameters()[0].ParameterType) });
                else if (property != null && property.CanWrite && arg != null)
                    property.SetValue(component, Convert(arg, property.PropertyType));
                else
                {
                    output.WriteLine($"no such method: {target}");
                    return;
                }
            }
            catch (TargetInvocationException e)
            {// as Unity logs an exception thrown by a button's handler
                Debug.LogException(e.InnerException);
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException || e is InvalidCastException)
            {
                output.WriteLine($"not an argument of {target}: {arg}");
                return;
            }
            EndFrame();
        }

        /// <summary>
        /// Enums are parsed by member name through Enum.Parse. Everything else goes through
        /// ChangeType with the invariant culture, so "0.5" becomes 0.5f for a float parameter and
        /// "true" becomes a bool.
        /// </summary>
        private static object Convert(string arg, Type type)
        {
            if (type.IsEnum)
                return Enum.Parse(type, arg);
            return System.Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Lists only objects active in the hierarchy, and only their enabled Text and Image
        /// components. A text "A\r\nB" prints as "A / B", and an Image without a sprite prints as
        /// "[none]".
        /// </summary>
        public static void Show(TextWriter output)
        {
            foreach (GameObject go in Engine.SceneObjects.Where(o => o.activeInHierarchy))
            {
                foreach (Text text in go.GetComponents<Text>().Where(t => t.enabled))
                    output.WriteLine($"{go.name}: {text.text.Replace("\r", "").Replace("\n", " / ")}");
                foreach (Image image in go.GetComponents<Image>().Where(i => i.enabled))
                    output.WriteLine($"{go.name}: [{(image.sprite == null ? "none" : image.sprite.name)}]");
            }
        }

        /// <summary>
        /// Members declared on these four engine types are left out, so for example
        /// Behaviour.enabled is not listed, while members of the component's own class and its
        /// other bases are.
        /// </summary>
        private static readonly Type[] engineBases = { typeof(UnityEngine.Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

        // the component's public fields and properties, static ones too
        private static void Inspect(string objectName, string typeName, TextWriter output)
        {
            // Looks the object up by name in Engine.SceneObjects without the activeInHierarchy
            // filter that Show applies to the same list, unlike click, which goes through
            // GameObject.Find.
            GameObject go = Engine.SceneObjects.FirstOrDefault(o => o.name == objectName);
            Component component = go == null ? null : FindComponent(go, typeName);
            if (component == null)
            {
                output.WriteLine($"no object with that component: {objectName} {typeName}");
                return;
            }

            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            // Without FlattenHierarchy, static members come only from the component's own type.
            // Methods, events and nested types returned here are skipped by the checks below.
            foreach (MemberInfo member in component.GetType().GetMembers(flags).Where(m => !engineBases.Contains(m.DeclaringType)))
            {
                object value;
                try
                {
                    if (member is FieldInfo field)
                        value = field.GetValue(field.IsStatic ? null : component);
                    else if (member is PropertyInfo property && property.CanRead && property.GetIndexParameters().Length == 0)
                        value = property.GetValue(property.GetMethod.IsStatic ? null : component);
                    else
                        continue;
                }
                catch (TargetInvocationException e)
                {
                    // A getter that throws prints its exception type in angle brackets, for
                    // example <NullReferenceException>, and the listing goes on.
                    value = "<" + e.InnerException.GetType().Name + ">";
                }
                output.WriteLine($"{typeName}.{member.Name} = {Format(value)}");
            }
        }

        private static string Format(object value)
        {
            // The case order matters. A Transform is IEnumerable but prints by name because the
            // UnityEngine.Object case comes first. The string case comes before IEnumerable, so
            // text is not printed as a list of characters.
            switch (value)
            {
                case null:
                    return "null";
                case UnityEngine.Object unityObject:
                    // Unity's == operator reports a destroyed object as null, so such an object
                    // prints null instead of its name.
                    return unityObject == null ? "null" : unityObject.name;
                case string text:
                    return text.Replace("\r", "").Replace("\n", " / ");
                case IEnumerable list:
                    // Items are formatted by the same rules, so an int array {1, 2} prints as [1,
                    // 2].
                    return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
                case IFormattable number:
                    // Numbers and other IFormattable values such as Vector3 use the invariant
                    // culture, so 0.5f prints as 0.5 on any machine.
                    return number.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }
    }
}
