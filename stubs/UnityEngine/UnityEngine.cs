// A plain stand-in for the Unity engine, not the engine: only the members that src/ calls, plus the
// state that example/ (which does the engine's part) reads. No rendering, no video decoding.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Objects that survive scene loads; the engine keeps their scripts running.
        public static readonly HashSet<Object> dontDestroyOnLoad = new HashSet<Object>();

        public static void DontDestroyOnLoad(Object target)
        {
            dontDestroyOnLoad.Add(target);
        }
    }

    public class GameObject : Object
    {
        public bool activeSelf { get; private set; } = true;

        // Prints what appears on or leaves the screen.
        public void SetActive(bool value)
        {
            if (value != activeSelf)
            {
                Console.WriteLine(name + (value ? " shown" : " hidden"));
            }
            activeSelf = value;
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }

    public static class Application
    {
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class Time
    {
        // One engine frame at 30 frames a second.
        public static float deltaTime => 1f / 30;
    }

    public class Sprite : Object
    {
    }

    public static class Resources
    {
        // Loads from the Resources folder beside the program; null when there is no such file.
        public static T Load<T>(string path) where T : Object, new()
        {
            var archivo = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            return File.Exists(archivo) ? new T { name = path } : null;
        }
    }

    public class Animator : Object
    {
        public void Play(string stateName, int layer, float normalizedTime)
        {
            Console.WriteLine(name + " plays " + stateName);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Object
    {
        Sprite imagen;

        public Sprite sprite
        {
            get { return imagen; }
            set
            {
                imagen = value;
                Console.WriteLine(name + " sprite " + value?.name);
            }
        }
    }
}

namespace UnityEngine.Video
{
    // Plays on awake and goes on one frame per engine frame while playing.
    public class VideoPlayer : Object
    {
        public long frame { get; set; }
        public bool isPlaying { get; private set; } = true;

        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void Stop()
        {
            isPlaying = false;
            frame = 0;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene asked for; the engine loads it once the current frame or click is over.
        public static string sceneToLoad;

        public static void LoadScene(string sceneName)
        {
            sceneToLoad = sceneName;
        }
    }
}
