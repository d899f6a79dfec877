// Stand-in for the game's classes that the patches use. Start is empty and not inlined, so the patches run.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Video;

public class FlowermanAI : MonoBehaviour
{
    public AudioSource creatureAngerVoice;
    public AudioClip crackNeckSFX;

    [MethodImpl(MethodImplOptions.NoInlining)] public void Start() { }
}

public class ScanNodeProperties : MonoBehaviour { public string headerText; }

public class Terminal : MonoBehaviour
{
    public List<TerminalNode> enemyFiles;
    public TerminalNodesList terminalNodes = new();

    [MethodImpl(MethodImplOptions.NoInlining)] public void Start() { }
}

public class TerminalNodesList { public TerminalKeyword[] allKeywords; }

public class TerminalNode : Object { public string creatureName, displayText; public VideoClip displayVideo; }

public class TerminalKeyword : Object { public string word; }
