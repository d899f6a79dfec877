/*
 * These xUnit tests check that the plugin, added once in the static constructor, loads its asset
 * bundle from beside the assembly and rewrites a Bracken and a terminal built by the example's
 * Game helper. Each Bracken test builds a fresh Bracken and starts it twice. The missing-bundle
 * test moves the bundle file aside and, in finally, restores both the file and the static clip
 * list, because the other tests read those statics.
 */
using System;
using System.IO;
using System.Linq;
using MwochaTestMod;
using UnityEngine;
using Xunit;

public class JobTests
{
    /// <summary>
    /// A static constructor runs once before the class is first used, so every test shares one
    /// ModBase and its loaded statics.
    /// </summary>
    static JobTests() => new GameObject().AddComponent<ModBase>();

    static FlowermanAI StartedBracken()
    {
        var bracken = Game.BuildBracken();
        bracken.Start();
        bracken.Start();
        return bracken;
    }

    [Fact]
    public void StartLoadsTheBundleBesideTheDll() => Assert.Equal(
        ["Assets/mwocha scream.ogg", "Assets/mwocha crack.ogg", "Assets/mwocha cutout.prefab", "Assets/mwocha dog.mp4"],
        [.. ModBase.mogasfx.Select(clip => clip.name), ModBase.cutoutModel.name, ModBase.mogaDog.name]);

    [Fact]
    public void StartWithoutTheBundleLogsTheError()
    {
        // The loaded clips are saved for restoring, and the console is redirected because the stub
        // log source writes its lines there.
        var (loaded, bundle, log) = (ModBase.mogasfx, Path.Combine(AppContext.BaseDirectory, "mwochaassetbundle.bundle"), new StringWriter());
        Console.SetOut(log);
        // Once the file is renamed, File.Exists fails and the stub LoadFromFile returns null.
        File.Move(bundle, bundle + ".away");
        try
        {
            new GameObject().AddComponent<ModBase>();
            Assert.Contains("Failed to load moga :(", log.ToString());
            Assert.Empty(ModBase.mogasfx);
        }
        finally
        {
            File.Move(bundle + ".away", bundle);
            ModBase.mogasfx = loaded;
        }
    }

    [Fact]
    public void BrackenShowsTheScanLabel() =>
        Assert.Equal("Mwocha", StartedBracken().GetComponentInChildren<ScanNodeProperties>().headerText);

    [Fact]
    public void BrackenPlaysTheBundlesClips()
    {
        var bracken = StartedBracken();
        // The anger voice is expected to hold the first clip at pitch 1, and the neck crack the
        // second clip.
        Assert.Equal((ModBase.mogasfx[0], 1f, ModBase.mogasfx[1]), (bracken.creatureAngerVoice.clip, bracken.creatureAngerVoice.pitch, bracken.crackNeckSFX));
    }

    [Fact]
    public void BrackenModelIsHiddenBehindOneCutout()
    {
        var model = StartedBracken().transform.Find("FlowermanModel");
        Assert.False(model.Find("LOD1").GetComponent<Renderer>().enabled);
        // Exactly one child must carry the cutout prefab's name even after two Starts; the stub
        // Instantiate copies that name.
        var cutout = Assert.Single(model.children, child => child.gameObject.name == ModBase.cutoutModel.name);
        // Vector3.one * 5 gives (5, 5, 5), and the rotation is checked through its stored Euler
        // angles (90, 0, 0).
        Assert.Equal((Vector3.zero, new Vector3(90, 0, 0), Vector3.one * 5), (cutout.localPosition, cutout.localRotation.eulerAngles, cutout.localScale));
    }

    [Fact]
    public void TerminalRenamesOnlyTheBrackensEntryAndKeyword()
    {
        var terminal = Game.BuildTerminal();
        terminal.Start();
        var (other, bracken) = (terminal.enemyFiles[0], terminal.enemyFiles[1]);
        // The untouched entry keeps its name and text, and its video stays null.
        Assert.Equal(("Other", "About it.", null), (other.creatureName, other.displayText, other.displayVideo));
        Assert.Equal(("Mwocha", "", ModBase.mogaDog), (bracken.creatureName, bracken.displayText, bracken.displayVideo));
        // Only the last keyword, built from "Bracken", is expected to be renamed.
        Assert.Equal(["Other", "Mwocha"], terminal.terminalNodes.allKeywords.Select(keyword => keyword.word));
    }
}
