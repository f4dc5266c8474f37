// Does the Unity engine's part for the lesson's scripts: loads scenes, runs frames, takes clicks.
// Input, one a line: a number N runs N frames; a word clicks that public method on the live scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

/// <summary>
/// Runs the lesson's scripts as the engine would: Main loads a starting scene, then each input line
/// either advances N frames or invokes a named public method on the live scripts. Cargar builds one
/// object per script type, fills its public engine-typed fields with fresh objects, appends the
/// scripts to the shared vivos list and runs Awake then Start. Fotograma advances playing video
/// players, runs Update on every live script, then performs any scene load a script asked for. Clic
/// finishes the same way, so loads requested through SceneManager happen only after the loop over
/// vivos ends.
/// </summary>
public static class Motor
{
    // The scenes and the scripts each holds; they stand for the scene files, which are not written.
    public static readonly Dictionary<string, Type[]> escenas = new Dictionary<string, Type[]>
    {
        ["bloc0"] = new[] { typeof(Controlador), typeof(VidScrBloc) },
        ["bloc1"] = new[] { typeof(VidScrBloc1) },
        ["bloc2"] = new[] { typeof(VidScrBloc2) },
        ["bloc3"] = new[] { typeof(VidScrBloc3) },
        ["bloc4"] = new[] { typeof(VidScrBloc4) },
        ["bloc5"] = new[] { typeof(VidScrBloc5) },
        ["bloc6"] = new[] { typeof(VidScrBloc6) },
        ["bloc7"] = new[] { typeof(VidScrBloc7) },
        ["bloc8"] = new[] { typeof(VidScrBloc8) },
        ["bloc9"] = new[] { typeof(VidScrBloc9) },
        ["bloc10"] = new[] { typeof(VidScrBloc10) },
        ["bloc11"] = new[] { typeof(VidScrBloc11) },
        ["juego"] = new[] { typeof(juego), typeof(VidScrBlocJuego) },
        ["bloc12"] = new[] { typeof(Final), typeof(EscenaFinal) },
        ["fichas"] = new[] { typeof(VideoControl) },
    };

    /// <summary>
    /// Scripts now running, in load order; scripts kept from earlier scenes stay ahead of new ones,
    /// so they get Update and clicks first.
    /// </summary>
    public static readonly List<MonoBehaviour> vivos = new List<MonoBehaviour>();
    public static string escena;

    public static void Cargar(string nombre)
    {
        // Drops the previous scene's scripts unless their GameObject was passed to
        // DontDestroyOnLoad.
        vivos.RemoveAll(s => !UnityEngine.Object.dontDestroyOnLoad.Contains(s.gameObject));
        var nuevos = new List<MonoBehaviour>();
        foreach (var tipo in escenas[nombre])
        {
            var script = (MonoBehaviour)new GameObject { name = tipo.Name }.AddComponent(tipo);
            // Each engine-type field gets its own object, as the scene's references would.
            foreach (var campo in tipo.GetFields().Where(c => typeof(UnityEngine.Object).IsAssignableFrom(c.FieldType)))
            {
                // Needs a public parameterless constructor. Naming the object after the field
                // makes SetActive, Play and sprite output print the field name, for example
                // "buenoBot shown".
                var objeto = (UnityEngine.Object)Activator.CreateInstance(campo.FieldType);
                objeto.name = campo.Name;
                campo.SetValue(script, objeto);
            }
            nuevos.Add(script);
        }
        // All new scripts join vivos before any Awake runs, and every Awake finishes before any
        // Start.
        vivos.AddRange(nuevos);
        escena = nombre;
        Console.WriteLine("scene " + nombre);
        nuevos.ForEach(s => Llamar(s, "Awake"));
        nuevos.ForEach(s => Llamar(s, "Start"));
    }

    public static void Fotograma()
    {
        foreach (var script in vivos)
        {
            // Only public fields are scanned. The frame moves before Update, so after one
            // Fotograma a player that started at 0 reads 1 in Update.
            foreach (var vp in script.GetType().GetFields().Select(c => c.GetValue(script)).OfType<VideoPlayer>())
            {
                if (vp.isPlaying)
                {
                    vp.frame++;
                }
            }
        }
        // A script's LoadScene only records the name, so vivos is not changed while ForEach walks
        // it.
        vivos.ForEach(s => Llamar(s, "Update"));
        CargarPedida();
    }

    // A click on a button bound to this method; false when no live script has it.
    public static bool Clic(string metodo)
    {
        // Matching is case-sensitive and counts only parameterless public methods declared on the
        // script's own type, so "siguiente" and "Siguiente" are different clicks.
        var destinos = vivos.Where(s => Metodo(s, metodo, BindingFlags.Public) != null).ToList();
        destinos.ForEach(s => Metodo(s, metodo, BindingFlags.Public).Invoke(s, null));
        CargarPedida();
        return destinos.Count > 0;
    }

    static void Llamar(MonoBehaviour script, string metodo)
    {
        // Non-public methods are included because Awake, Start and Update are often private; a
        // script without the method is skipped.
        Metodo(script, metodo, BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
    }

    static MethodInfo Metodo(MonoBehaviour script, string metodo, BindingFlags acceso)
    {
        return script.GetType().GetMethod(metodo, acceso | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
    }

    static void CargarPedida()
    {
        // The request is cleared before Cargar, so a LoadScene made in the new scene's Awake or
        // Start waits for the next frame or click.
        var pedida = SceneManager.sceneToLoad;
        SceneManager.sceneToLoad = null;
        if (pedida != null)
        {
            Cargar(pedida);
        }
    }

    public static int Main(string[] args)
    {
        // Defaults to bloc0; an unknown name exits with code 1 before anything loads.
        var inicio = args.Length > 0 ? args[0] : "bloc0";
        if (!escenas.ContainsKey(inicio))
        {
            Console.WriteLine("no scene " + inicio + "; scenes: " + string.Join(" ", escenas.Keys));
            return 1;
        }
        Cargar(inicio);
        string linea;
        // The quit flag is checked only between lines, so every frame of a number line still runs.
        while (!Application.quitRequested && (linea = Console.ReadLine()) != null)
        {
            linea = linea.Trim();
            // A zero or negative number runs no frames; blank lines are ignored.
            if (int.TryParse(linea, out int frames))
            {
                for (int i = 0; i < frames; i++)
                {
                    Fotograma();
                }
            }
            else if (linea != "" && !Clic(linea))
            {
                Console.WriteLine("no script in " + escena + " has " + linea);
            }
        }
        return 0;
    }
}
