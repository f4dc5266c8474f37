/*
 * Drives Motor directly, with no input loop. Each test resets the static engine state and loads a
 * scene through Empezar, then advances frames and clicks methods. It asserts on the scene name,
 * video frames and whether objects are shown. Most frame counts sit on an exact boundary, checking
 * one frame before a change and one frame after it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// Single throws when there are zero or several live scripts of the type, so each call also
    /// checks that exactly one exists.
    /// </summary>
    static T Vivo<T>() => Motor.vivos.OfType<T>().Single();

    static void Fotogramas(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Motor.Fotograma();
        }
    }

    static void Empezar(string escena)
    {
        Console.SetOut(TextWriter.Null);
        // Clearing vivos also drops scripts an earlier test kept through DontDestroyOnLoad,
        // although that set itself is not reset. The counters and quit flag are reset before
        // Cargar, so the new scene starts from zero.
        Motor.vivos.Clear();
        Controlador.buenoVisto = Controlador.maloVisto = Controlador.segundaVez = 0;
        Application.quitRequested = false;
        Motor.Cargar(escena);
    }

    [Fact]
    public void IntroLoadsBloc1AtFrame147AndControladorLivesOn()
    {
        // The load happens on the 147th frame, and Vivo then shows that Controlador survived it.
        Empezar("bloc0");
        Fotogramas(146);
        Assert.Equal("bloc0", Motor.escena);
        Fotogramas(1);
        Assert.Equal("bloc1", Motor.escena);
        Vivo<Controlador>();
    }

    [Fact]
    public void ChoiceShowsButtonsHoldsAndBranches()
    {
        Empezar("bloc1");
        var bloc1 = Vivo<VidScrBloc1>();
        // The good button appears on frame 650 and the bad one 90 frames later, on frame 740.
        Fotogramas(649);
        Assert.False(bloc1.buenoBot.activeSelf);
        Fotogramas(1);
        Assert.True(bloc1.buenoBot.activeSelf);
        Fotogramas(89);
        Assert.False(bloc1.maloBot.activeSelf);
        Fotogramas(1);
        Assert.True(bloc1.maloBot.activeSelf);
        // After 200 more frames the video reads 861, not 940, so it is held at the choice.
        Fotogramas(200);
        Assert.Equal(861, bloc1.vp.frame);
        // The click hides the button at once; the scene changes 41 frames later.
        Motor.Clic("IRbueno");
        Assert.False(bloc1.buenoBot.activeSelf);
        Fotogramas(41);
        Assert.Equal("bloc2", Motor.escena);

        Empezar("bloc1");
        Fotogramas(861);
        Motor.Clic("IRmalo");
        Fotogramas(41);
        Assert.Equal("bloc3", Motor.escena);
    }

    [Fact]
    public void BranchEndReturnsToChoiceUntilBothAreSeen()
    {
        // Loading bloc0 first creates Controlador before jumping to a branch.
        Empezar("bloc0");
        Motor.Cargar("bloc3");
        Fotogramas(319);
        Assert.Equal("bloc1", Motor.escena);
        Fotogramas(1);
        var bloc1 = Vivo<VidScrBloc1>();
        // The returning bloc1 resumes near the choice instead of at 0, with both buttons shown.
        Assert.Equal(856, bloc1.vp.frame);
        Assert.True(bloc1.buenoBot.activeSelf && bloc1.maloBot.activeSelf);

        // Once both branches are marked seen, the end of bloc2 leads to bloc4 instead of back to
        // bloc1.
        Motor.Clic("MaloVisto");
        Fotogramas(10);
        Motor.Clic("IRbueno");
        Fotogramas(41);
        Assert.Equal("bloc2", Motor.escena);
        Fotogramas(505);
        Assert.Equal("bloc4", Motor.escena);
    }

    [Fact]
    public void PauseHoldsWithArrowAndIrAlFinalGoesOn()
    {
        Empezar("bloc4");
        var bloc4 = Vivo<VidScrBloc4>();
        // 500 frames leave the video at 434, so it holds while the arrow is shown.
        Fotogramas(500);
        Assert.Equal(434, bloc4.vp.frame);
        Assert.True(bloc4.FlechaSiguiente.activeSelf);
        Motor.Clic("IrAlFinal");
        Assert.False(bloc4.FlechaSiguiente.activeSelf);
        Fotogramas(43);
        Assert.Equal("bloc5", Motor.escena);
    }

    [Fact]
    public void ScenesPlayAndMoveOn()
    {
        Empezar("bloc7");
        Fotogramas(441);
        Assert.Equal("bloc8", Motor.escena);
        // bloc8 does not move on by itself.
        Fotogramas(2000);
        Assert.Equal("bloc8", Motor.escena);

        Empezar("bloc12");
        // bloc12 returns to bloc1 on its 263rd frame.
        Fotogramas(262);
        Assert.Equal("bloc12", Motor.escena);
        Fotogramas(1);
        Assert.Equal("bloc1", Motor.escena);
    }

    [Fact]
    public void NavigationLoadsScenesAndReplays()
    {
        Empezar("bloc7");
        var bloc7 = Vivo<VidScrBloc7>();
        Fotogramas(100);
        // Reproducir rewinds to frame 0 and plays again.
        Motor.Clic("Reproducir");
        Assert.Equal(0, bloc7.vp.frame);
        Assert.True(bloc7.vp.isPlaying);
        Motor.Clic("Atras");
        Assert.Equal("bloc6", Motor.escena);
        Motor.Clic("siguiente");
        Assert.Equal("bloc7", Motor.escena);
        Motor.Clic("Siguiente");
        Assert.Equal("bloc8", Motor.escena);
        Motor.Clic("casa");
        Assert.Equal("bloc0", Motor.escena);
        // False, because no script in bloc0 declares IRbueno.
        Assert.False(Motor.Clic("IRbueno"));
    }

    [Fact]
    public void MatchingGameCountsEachItemOnceAndMovesOn()
    {
        Empezar("juego");
        var juego = Vivo<juego>();
        // Resources.Load gives null when no file exists, so these name checks need the digit
        // images present at run time.
        Assert.Equal("0", juego.contador.sprite.name);
        Motor.Clic("CheckSol");
        // The second click on the same item does not count again.
        Motor.Clic("CheckSol");
        Assert.Equal("1", juego.contador.sprite.name);
        Assert.True(juego.checkSol1.activeSelf && juego.checkSol2.activeSelf);
        // Replay reloads the scene, creating a new juego with its counter back at 0.
        Motor.Clic("Replay");
        Assert.NotSame(juego, Vivo<juego>());
        juego = Vivo<juego>();
        Assert.Equal("0", juego.contador.sprite.name);
        Assert.False(juego.checkSol1.activeSelf);

        foreach (var item in new[] { "CheckSol", "CheckGorra", "CheckGafas", "CheckCantimplora", "CheckParaguas" })
        {
            Motor.Clic(item);
        }
        Assert.Equal("5", juego.contador.sprite.name);
        Fotogramas(1);
        Assert.True(juego.enhorabuena.activeSelf);
        // After five items the scene moves on between 56 and 66 frames later.
        Fotogramas(55);
        Assert.Equal("juego", Motor.escena);
        Fotogramas(10);
        Assert.Equal("bloc11", Motor.escena);
    }

    [Fact]
    public void VideoCardShowsAfterDelayPausesAndWraps()
    {
        Empezar("fichas");
        var fichas = Vivo<VideoControl>();
        // The card appears after 56 to 60 frames, and its video stops 150 frames after that.
        Motor.Clic("reproducirVF");
        Fotogramas(55);
        Assert.False(fichas.videoFichas1.activeSelf);
        Fotogramas(5);
        Assert.True(fichas.videoFichas1.activeSelf);
        Assert.True(fichas.vp1.isPlaying);
        Fotogramas(150);
        Assert.False(fichas.vp1.isPlaying);

        Motor.Clic("reproducirVF2");
        Fotogramas(60);
        // This click hides card 2 and stops its video even while it is playing.
        Motor.Clic("reproducirVF6");
        Assert.False(fichas.videoFichas2.activeSelf || fichas.vp2.isPlaying);
        Motor.Clic("avanzarFicha");
        Assert.Equal(1, fichas.numeroFicha);
        Fotogramas(60);
        Motor.Clic("BotonesIn");
        Motor.Clic("Ocultar");
        Fotogramas(1);
        Assert.False(fichas.videoFichas1.activeSelf || fichas.vp1.isPlaying || fichas.Cerrar.activeSelf);
    }

    [Fact]
    public void EndSceneQuitsOrStartsAgain()
    {
        Empezar("bloc12");
        // In bloc12, Reproducir goes back to bloc0 instead of replaying.
        Motor.Clic("Reproducir");
        Assert.Equal("bloc0", Motor.escena);
        Motor.Cargar("bloc12");
        Motor.Clic("Salir");
        Assert.True(Application.quitRequested);
    }
}
