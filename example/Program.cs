// Starts the plugin as the loader does, and a Bracken and a terminal as the game does.
using System;
using System.Linq;
using MwochaTestMod;
using UnityEngine;

// AddComponent runs ModBase's non-public Awake, if it declares one, through the stub's reflection
// call, so whatever the plugin sets up is in place before any Start below runs.
new GameObject().AddComponent<ModBase>();

var bracken = Game.BuildBracken();
bracken.Start();
// Start is called twice on purpose, as the tests do; they expect a single cutout child afterwards,
// so a repeated Start must not stack a second one.
bracken.Start();
var model = bracken.transform.Find("FlowermanModel");
var voice = bracken.creatureAngerVoice;
Console.WriteLine($"Scan label: {bracken.GetComponentInChildren<ScanNodeProperties>().headerText}");
Console.WriteLine($"Clips: {voice.clip.name}, pitch {voice.pitch}; {bracken.crackNeckSFX.name}");
Console.WriteLine($"LOD1 renders: {model.Find("LOD1").GetComponent<Renderer>().enabled}");
// Skip(1) drops LOD1, which BuildBracken adds first, leaving only the children that were added
// under FlowermanModel during Start.
foreach (var cutout in model.children.Skip(1))
{
    Console.WriteLine($"Cutout: {cutout.localPosition}, {cutout.localRotation}, scale {cutout.localScale}");
}

var terminal = Game.BuildTerminal();
terminal.Start();
// Index 1 is the entry named BrackenFile; index 0 is a control entry whose values should stay as
// BuildTerminal set them.
var file = terminal.enemyFiles[1];
Console.WriteLine($"File {file.name}: {file.creatureName}, \"{file.displayText}\", video {file.displayVideo.name}");
// ^1 is the last keyword, the one built from "Bracken".
Console.WriteLine($"Keyword: {terminal.terminalNodes.allKeywords[^1].word}");

public static class Game
{
    public static FlowermanAI BuildBracken()
    {
        var bracken = new GameObject().AddComponent<FlowermanAI>();
        // The anger voice sits on the bracken's own GameObject with no clip, and crackNeckSFX
        // stays null, so the printout shows only what Start assigned.
        bracken.creatureAngerVoice = bracken.gameObject.AddComponent<AudioSource>();
        AddChild(bracken.transform, "ScanNode").AddComponent<ScanNodeProperties>();
        // This builds FlowermanModel with a LOD1 grandchild; the SkinnedMeshRenderer is later
        // found by GetComponent<Renderer> because OfType matches derived types.
        AddChild(AddChild(bracken.transform, "FlowermanModel").transform, "LOD1").AddComponent<SkinnedMeshRenderer>();
        return bracken;
    }

    static GameObject AddChild(Transform parent, string name)
    {
        var child = new GameObject { name = name };
        // The stub SetParent only appends to the parent's list, so the order of AddChild calls
        // fixes the order that Find and Skip see.
        child.transform.SetParent(parent);
        return child;
    }

    public static Terminal BuildTerminal()
    {
        var terminal = new GameObject().AddComponent<Terminal>();
        // Only the second entry carries the Bracken name; the first has its own text so that any
        // change to it would show.
        terminal.enemyFiles = [new() { name = "OtherFile", creatureName = "Other", displayText = "About it." }, new() { name = "BrackenFile" }];
        terminal.terminalNodes.allKeywords = [.. new[] { "Other", "Bracken" }.Select(name => new TerminalKeyword { name = name, word = name })];
        return terminal;
    }
}
