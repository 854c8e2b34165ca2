/*
 * Runs a side-scrolling level from the camera: a title sequence of fading overlays, then a play
 * timer, per-section camera and music, and saving and restoring of characters and world objects.
 * Update moves the title through the T0 to T3 flags and toggleboo while FixedUpdate steps the
 * overlay's alpha; after T3 a key calls realStartFunction, which spawns the first character and
 * captures each guard's start state. positionFix maps a position's x to a section, moves the
 * camera and gives guards a target. recordEverything fills snapshot arrays that preCreateCharacter
 * writes back by index and clears; timeRecord and timeTravel rebuild characters as replay clones.
 */
using UnityEngine;
using System;

using UnityScript.Lang;
using Boo.Lang.Runtime;

/// <summary>
/// Every field is public and shared by all the methods below. The scene arrays are read by fixed
/// index, so their lengths must cover the indices used here: three guards, two gears, five
/// platforms, one door, MenuTextures up to index 5, sectionMusicList up to index 16 and MessageList
/// up to index 7.
/// </summary>
[System.Serializable]
public class StartScript : MonoBehaviour
{
    /// <summary>
    /// Prefab cloned for the first character in realStartFunction, for every replay clone in
    /// timeTravel and by the three createCharacter methods; its root must carry a CharacterScript,
    /// which each of these paths configures right after Instantiate.
    /// </summary>
    public Transform characterPrefab;
    /// <summary>
    /// Overlay materials for the title sequence: 0 is the first screen set in Start, 1 and 2
    /// alternate in the flicker loop before Enter, 3 goes on the second overlay, and 4 and 5 are
    /// the two later screens that fade in after T1 and T2.
    /// </summary>
    public Material[] MenuTextures;
    /// <summary>
    /// Section messages: entries 0, 1, 5, 6 and 7 carry a TextFadeInOut and entry 2 an AutoType,
    /// whose end flag positionFix clears on first entry to a section; entries 3 and 4 are shown or
    /// hidden through their renderers around section 4.
    /// </summary>
    public Transform[] MessageList;

    /// <summary>
    /// Clips chosen by index: 0 starts at the end of the first flicker cycle, 1 and 2 alternate on
    /// the menu, and 3 to 16 follow section progress through the playMusic state machine.
    /// </summary>
    public AudioClip[] sectionMusicList;
    /// <summary>
    /// Current section as set by positionFix on first entry to each area, 0 before play; playMusic
    /// compares it with its state to decide whether to repeat a section's closing clip or move on.
    /// </summary>
    public int sectionNumber = 0;
    /// <summary>
    /// State of the music chain: empty before any chained clip, then "Menu", "Menu2", "1" to "7"
    /// and "1end" to "7end"; playMusic compares only against these exact strings, so any other
    /// value matches no branch and starts no clip.
    /// </summary>
    public String sectionMusicStatus = String.Empty;
    public float sectionMusicTime = Time.time;
    public int sectionMusicTimeSet = 0;

    /// <summary>
    /// Gate for FixedUpdate's call to playMusic; each second flicker step sets it, the first of
    /// them when the opening clip starts, and playMusic clears it while it runs and sets it again
    /// at the end.
    /// </summary>
    public bool menuStarted = false;
    /// <summary>
    /// Last clip picked by playMusic, held as an object and converted with RuntimeServices.Coerce
    /// before being assigned to the audio source.
    /// </summary>
    public System.Object currentMusicClip;

    /// <summary>
    /// Boss whose BossScript countdown positionFix starts in the last section and whose state
    /// recordEverything, preCreateCharacter and resetGuards save, restore or restart.
    /// </summary>
    public Transform bossTransform;
    /// <summary>
    /// Boss snapshot, six entries in push order: countDownNum, the boss collider's hit_, aborted,
    /// countDownStarted, renderer enabled and timeCounter.
    /// </summary>
    public UnityScript.Lang.Array bossArray = new UnityScript.Lang.Array();

    /// <summary>
    /// This camera's own Transform, handed to every new character as its cameraObject.
    /// </summary>
    public Transform Myself;

    /// <summary>
    /// Indices 0, 1 and 2 are read and written directly by the capture, snapshot and reset code, so
    /// at least three guards with a GuardScript are needed; positionFix also loops over the whole
    /// array and skips null entries.
    /// </summary>
    public Transform[] allGuards;
    /// <summary>
    /// Index 0 carries a GearScript and index 1 a BigGearScript; both have shotCounter and
    /// zRotation saved, restored and zeroed.
    /// </summary>
    public Transform[] allGears;
    /// <summary>
    /// While false, Update keeps the play timer running and visible; when true the timer is hidden
    /// and stops advancing. Only Start writes it in this class.
    /// </summary>
    public bool gameBeat = false;
    /// <summary>
    /// Index 0 holds an ElevatorScript, indices 1 to 3 GearElevatorScripts and index 4 a
    /// GearBridgeScript; the snapshot, restore and reset code depends on that layout.
    /// </summary>
    public Transform[] allPlatforms;
    /// <summary>
    /// Prefab spawned at the rewind point by preCreateCharacter; it must carry a TimeTravelReverse
    /// component.
    /// </summary>
    public Transform timeTransformR;
    /// <summary>
    /// Index 0 must carry a FloorSwitch, whose doorLift and doorOpen are saved and restored.
    /// </summary>
    public Transform[] allDoors;
    /// <summary>
    /// Burst played on the first title flicker, on each rewind in preCreateCharacter and in
    /// createCharacter2.
    /// </summary>
    public AudioClip whiteNoise;
    /// <summary>
    /// Object with a TextMesh showing elapsed play time in minutes; hidden until the game really
    /// starts.
    /// </summary>
    public Transform timeDisplay;

    /// <summary>
    /// Object with a TurretMain whose volumeControl and bulletVolumeControl positionFix sets per
    /// section, and which realStartFunction mutes.
    /// </summary>
    public Transform turretSoundControl;


    /// <summary>
    /// Seconds of play counted by Update; preCreateCharacter sets it to timeSave and
    /// createCharacter2 rolls it back to timeAtCurrentSection.
    /// </summary>
    public float currentTime = 0;
    /// <summary>
    /// Value preCreateCharacter copies into currentTime on a rewind; nothing in this class assigns
    /// it.
    /// </summary>
    public float timeSave = 0;
    /// <summary>
    /// currentTime at the moment a section was first entered, stamped by positionFix;
    /// createCharacter2 restores it, so restarting a section drops the time spent in it.
    /// </summary>
    public float timeAtCurrentSection = 0;
    /// <summary>
    /// Shared Time.time reference point: during the title it times the flicker steps and the
    /// one-second wait before each fade-in, and during play it marks when time was last added to
    /// currentTime.
    /// </summary>
    public float timeCounter = 0;

    /// <summary>
    /// First-entry flags for positionFix: each stays false until that section is entered, so the
    /// once-per-section effects (stamping timeAtCurrentSection, starting a message, a guard
    /// voice-over) run once; realStartFunction clears them all.
    /// </summary>
    public bool section1 = false;
    public bool section2 = false;
    public bool section3 = false;
    public bool section4 = false;
    public bool section5 = false;
    public bool section6 = false;
    public bool section7 = false;
    public bool section8 = false;
    public bool section9 = false;
    /// <summary>
    /// Set by timeTravel and both killAllPlayers methods, cleared by realStartFunction; no method
    /// of this class reads it.
    /// </summary>
    public bool timeTraveling = false;
    /// <summary>
    /// Set just before Update's delayed createCharacter call; nothing in this class clears or reads
    /// it.
    /// </summary>
    public bool warpIn = false;

    /// <summary>
    /// Phase flag of the title sequence: before Enter it alternates the two flicker textures, and
    /// after Enter false means the overlay is fading out while true means a new screen is waiting
    /// or fading in.
    /// </summary>
    public bool toggleboo = false;

    /// <summary>
    /// Overlay quad that carries the title sequence; FixedUpdate changes its alpha and Update swaps
    /// its material.
    /// </summary>
    public Transform transitionTransform;
    /// <summary>
    /// Second overlay, given MenuTextures[3] and hidden as soon as the game really starts.
    /// </summary>
    public Transform transitionTransform2;

    public UnityScript.Lang.Array turretBulletArray = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array turretListArray = new UnityScript.Lang.Array();

    /// <summary>
    /// Fixed camera spots, all at z -13.57; only position1 and position2 are set here and
    /// realStartFunction assigns all ten. Their x values sit roughly 14 units apart, close to the
    /// visible width of about 14.1 that Start's orthographic sizes give.
    /// </summary>
    public Vector3 position1 = new Vector3(2.821373f*-1,4.623705f, 13.57f*-1);
    public Vector3 position2 = new Vector3(10.821373f,4.623705f, 13.57f*-1);
    public Vector3 position3 = new Vector3();
    public Vector3 position4 = new Vector3();
    /// <summary>
    /// Camera spot for the lower part of section 4: same x as position4 but y -3.115, the height
    /// used by every later section.
    /// </summary>
    public Vector3 position412 = new Vector3();
    public Vector3 position5 = new Vector3();
    public Vector3 position6 = new Vector3();
    public Vector3 position7 = new Vector3();
    public Vector3 position8 = new Vector3();
    public Vector3 position9 = new Vector3();
    /// <summary>
    /// Rewind position held by preCreateCharacter until Update spawns the character two seconds
    /// later.
    /// </summary>
    public Vector3 tempPos = new Vector3();
    /// <summary>
    /// Rotation held beside tempPos as an object; createCharacter unboxes it, so it must hold a
    /// Quaternion.
    /// </summary>
    public System.Object tempRot;

    /// <summary>
    /// Index of the camera spot last chosen, 1 to 9; from the lower part of section 4 on it runs
    /// one ahead of the section, since position412 takes number 5.
    /// </summary>
    public int positionNumber = 1;

    /// <summary>
    /// Prefab instantiated once by realStartFunction into timeSphere1.
    /// </summary>
    public Transform timeSphere;
    /// <summary>
    /// Instance of timeSphere, held as an object and cast back to Transform at each use;
    /// preCreateCharacter and both killAllPlayers methods hide its renderer.
    /// </summary>
    public System.Object timeSphere1;
    public bool playerdie = false;
    /// <summary>
    /// True between a rewind in preCreateCharacter and the delayed spawn in Update; while true,
    /// positionFix stops updating or clearing guard targets from the position it is given.
    /// </summary>
    public bool createCharacterbool = false;
    /// <summary>
    /// Time.time of the latest spawn, rewind or kill; Update spawns a pending character 2 seconds
    /// after it and calms the noise effect 0.3 seconds after it.
    /// </summary>
    public float characterCreationTime = Time.time;
    public Vector3 currentPlayerPosition;
    public float currentDistanceFromPlayer = 0;
    /// <summary>
    /// Characters tracked for guard targeting, cloning and cleanup; entries are stored as objects
    /// and cast to Component, and destroyed ones stay in the list until a method clears it.
    /// </summary>
    public UnityScript.Lang.Array playerArray = new UnityScript.Lang.Array();
    /// <summary>
    /// TimeCreation records built by timeRecord and replayed by timeTravel.
    /// </summary>
    public UnityScript.Lang.Array timeRecordArray = new UnityScript.Lang.Array();

    /// <summary>
    /// Set on the first accepted key after T3, starting play; nothing in this class sets it back to
    /// false.
    /// </summary>
    public bool realStart = false;
    /// <summary>
    /// Platform snapshots pushed by recordEverything: platform1 holds raise, up_ and waitCount;
    /// platforms 2 to 4 hold lower and elevator; platform5 holds draw, elevator and the bridge
    /// position.
    /// </summary>
    public UnityScript.Lang.Array platform1Array = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array platform2Array = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array platform3Array = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array platform4Array = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array platform5Array = new UnityScript.Lang.Array();

    /// <summary>
    /// Gear snapshots in push order: shotCounter, then zRotation.
    /// </summary>
    public UnityScript.Lang.Array gear1Array = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array gear2Array = new UnityScript.Lang.Array();

    /// <summary>
    /// Per-guard snapshots of 24 entries from recordEverything: 0 status, 1 HP, 2 isOnGround, 3
    /// rightWall, 4 leftWall, 5 gotShot, 6 distance_from_player, 7 pyMovement, 8 nyMovement, 9
    /// section, 10 rightRun, 11 shoot, 12 leftRun, 13 ActualSpeed, 14 Act, 15 facingLeft, 16
    /// playerPos, 17 frameSpeed, 18 currentTime, 19 frameChangeCount, 20 currentJump, 21 position,
    /// 22 enemySpoted, 23 confusion.
    /// </summary>
    public UnityScript.Lang.Array guard1Array = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array guard2Array = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array guard3Array = new UnityScript.Lang.Array();
    /// <summary>
    /// Starting state of each guard captured by realStartFunction, in the same layout as the
    /// snapshots but ending at index 21, the position; resetGuards reads from these.
    /// </summary>
    public UnityScript.Lang.Array guard1ResetArray = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array guard2ResetArray = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array guard3ResetArray = new UnityScript.Lang.Array();

    /// <summary>
    /// Door snapshot: doorLift, then doorOpen.
    /// </summary>
    public UnityScript.Lang.Array door1Array = new UnityScript.Lang.Array();

    public int counting = 0;
    /// <summary>
    /// Most recent character created; held as an object and cast to Transform where used.
    /// </summary>
    public System.Object player1;

    /// <summary>
    /// Title stages: T0 is set once the first flicker cycle ends, T1 when Enter is pressed, T2 when
    /// a key is pressed with the second screen fully shown, and T3 once the third screen is fully
    /// shown; play can start only after T3.
    /// </summary>
    public bool T0 = false;
    public bool T1 = false;
    public bool T2 = false;
    public bool T3 = false;

    public Vector3 previous;



    /// <summary>
    /// Resets menu and music state, hides the timer, sizes the camera for the display's aspect
    /// ratio and sets up the first title screen.
    /// </summary>
    public void Start()
    {
        menuStarted = false;
        sectionNumber = 0;
        sectionMusicStatus = String.Empty;
        gameBeat = false;
        timeDisplay.gameObject.renderer.enabled = false;

        // Uses the desktop resolution rather than the current window size, and converts to float
        // so the division keeps its fraction.
        float width = Screen.currentResolution.width;
        float height = Screen.currentResolution.height;

        // The ratio is compared for exact equality below; width and height are whole numbers and
        // float division rounds correctly, so 1920 by 1080 gives exactly 16f/9f and matches, while
        // 1366 by 768 gives 1.7786 and falls to the last branch.
        float screenRatio = width/height;

        float ratio1;
        float ratio2;
        float ratio3;
        float ratio4;
        float ratio5;

        ratio1 = 16f/9f;
        ratio2 = 4f/3f;
        ratio3 = 16f/10f;
        ratio4 = 3f/2f;
        ratio5 = 5f/4f;

        print(width);
        print(height);
        print(screenRatio);
        print(ratio5);

        // Each size times its ratio gives a visible half-width of about 7.05 to 7.11 units: 4 ×
        // 1.778 = 7.11, 5.3 × 1.333 = 7.07, 4.4 × 1.6 = 7.04, 4.7 × 1.5 = 7.05, 5.65 × 1.25 =
        // 7.06, so every listed ratio shows about the same width while keeping the desktop size in
        // full screen.
        if(screenRatio == ratio1){ //1280 by 720 || 1600 by 900 || 1920  by 1080
            camera.orthographicSize = 4;  
            Screen.SetResolution((int)width,(int)height, true, 60);

        }

        else if(screenRatio == ratio2){ //1400 by 1050 || 1600 by 1200 || 1024 by 768
            camera.orthographicSize = 5.3f;
            Screen.SetResolution((int)width,(int)height, true, 60);
        }

        else if(screenRatio == ratio3){ // 1280 by 800  /// 1440 by 900
            camera.orthographicSize = 4.4f;
            Screen.SetResolution((int)width, (int)height, true, 60);
        }
        else if(screenRatio == ratio4){ //720 by 480 ||1440 by 960
            camera.orthographicSize = 4.7f;
            Screen.SetResolution((int)width, (int)height, true,60);
        }

        else if(screenRatio == ratio5){ //1024 by 819 || 800 by 640
            camera.orthographicSize = 5.65f;
            Screen.SetResolution((int)width, (int)height, true, 60);
        }
    
        else{
            // Any other ratio drops to an 800 by 600 window, where 5.3 × 1.333 again gives about
            // 7.07 units of half-width.
            camera.orthographicSize = 5.3f;
            Screen.SetResolution(800,600, false, 60);
        }
        transitionTransform.gameObject.renderer.material = MenuTextures[0];
        transitionTransform2.gameObject.renderer.material = MenuTextures[3];
        T1 = false;
        T2 = false;
        T0 = false;
        T3 = false;
        // With toggleboo true and timeCounter now, Update's first flicker step fires 0.5 seconds
        // later, showing MenuTextures[1] and playing the white-noise burst because T0 is still
        // false.
        toggleboo = true;
        timeCounter = Time.time;
    }


    /// <summary>
    /// Starts real play: clears the timer and section flags, assigns all camera spots, spawns the
    /// first character, creates the hidden time sphere and captures each guard's starting values
    /// for resetGuards. Update calls it once, on the first accepted key after T3; the reset arrays
    /// are appended to and read at fixed indices, so only the first capture would be used if it ran
    /// again.
    /// </summary>
    public void realStartFunction()
    {
        currentTime = 0;
        section1 = false;
        section2 = false;
        section3 = false;
        section4 = false;
        section5 = false;
        section6 = false;
        section7 = false;
        section8 = false;
        section9 = false;
        createCharacterbool = false;
        position1 = new Vector3(2.821373f*-1,4.623705f, 13.57f*-1);
        position2 = new Vector3(10.821373f,4.623705f, 13.57f*-1);
        position3 = new Vector3(24.77299f,4.623705f, 13.57f*-1);
        position4 = new Vector3(38.77299f,4.623705f, 13.57f*-1);
        position412 = new Vector3(38.77299f,3.115426f*-1, 13.57f*-1);
        position5 = new Vector3(52.81249f,3.115426f*-1, 13.57f*-1);
        position6 = new Vector3(66.75325f,3.115426f*-1, 13.57f*-1);
        position7= new Vector3(80.69042f,3.115426f*-1, 13.57f*-1);
        position8 = new Vector3(94.70207f,3.115426f*-1, 13.57f*-1);
        position9 = new Vector3(96.77299f,3.115426f*-1, 13.57f*-1);
        // Spawned at the prefab's own position and rotation, unlike the createCharacter methods,
        // and not added to playerArray.
        player1 = (Transform)Instantiate(characterPrefab);
        (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).cameraObject = Myself;
        currentDistanceFromPlayer = 0;
        // Hidden from the start; the rewind and kill methods hide it again, and nothing in this
        // class shows it.
        timeSphere1 = (Transform)Instantiate(timeSphere);
        ((Transform)timeSphere1).renderer.enabled = false;



        timeTraveling = false;

        // Capture for guard 0 in the order resetGuards expects: values 0 to 20 from GuardScript,
        // then the world position at index 21; guards 1 and 2 follow the same 22-entry order.
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).status));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).HP));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).isOnGround));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).rightWall));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).leftWall));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).gotShot));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).distance_from_player));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).pyMovement));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).nyMovement));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).section));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).rightRun));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).shoot));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).leftRun));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).ActualSpeed));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).Act));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).facingLeft));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).playerPos));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).frameSpeed));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).currentTime));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).frameChangeCount));
        guard1ResetArray.push(((allGuards[0].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).currentJump));
        guard1ResetArray.push(allGuards[0].gameObject.transform.position);

        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).status));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).HP));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).isOnGround));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).rightWall));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).leftWall));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).gotShot));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).distance_from_player));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).pyMovement));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).nyMovement));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).section));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).rightRun));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).shoot));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).leftRun));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).ActualSpeed));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).Act));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).facingLeft));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).playerPos));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).frameSpeed));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).currentTime));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).frameChangeCount));
        guard2ResetArray.push(((allGuards[1].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).currentJump));
        guard2ResetArray.push(allGuards[1].gameObject.transform.position);

        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).status));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).HP));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).isOnGround));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).rightWall));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).leftWall));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).gotShot));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).distance_from_player));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).pyMovement));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).nyMovement));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).section));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).rightRun));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).shoot));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).leftRun));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).ActualSpeed));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).Act));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).facingLeft));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).playerPos));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).frameSpeed));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).currentTime));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).frameChangeCount));
        guard3ResetArray.push(((allGuards[2].gameObject.GetComponent (typeof(GuardScript)) as GuardScript).currentJump));
        guard3ResetArray.push(allGuards[2].gameObject.transform.position);

        (turretSoundControl.gameObject.GetComponent (typeof(TurretMain)) as TurretMain).volumeControl = 0;
    }
    /// <summary>
    /// Per physics step: continues the music chain when the current clip is at its start, then
    /// moves the overlay alpha for whichever title stage is active, by 0.01 or 0.02 per step.
    /// </summary>
    public void FixedUpdate()
    {
        // A position under 10 samples means the source is at the very start of a clip, as it also
        // is once a clip has played out, so playMusic picks the next one; menuStarted keeps this
        // off until the title music has begun.
        if(audio.timeSamples == 0 || audio.timeSamples < 10)
        {
          if(menuStarted == true)
          {
            playMusic();
          }
        }

        Color tempColor;

        // The branches are checked in order and only the first match runs. After Enter (T1 set,
        // toggleboo false) the first screen fades out by 0.01 per step, 100 steps from alpha 1 to
        // 0, stopping once alpha is no longer above 0.
        if(T1== true && T2 == false && toggleboo == false)
        {
            if(transitionTransform.gameObject.renderer.material.color.a>0)
            {
                tempColor = transitionTransform.gameObject.renderer.material.color;
                tempColor.a = transitionTransform.gameObject.renderer.material.color.a - 0.01f;
                transitionTransform.gameObject.renderer.material.color = tempColor;
            }
        }
        else if(T1 == true && T2 == false && toggleboo == true)
        {
            // Second screen fading in: Update has swapped the material and set toggleboo; one
            // second after timeCounter, alpha rises 0.01 per step with no cap here, and Update
            // waits for alpha 1 or more before a key can advance.
            if(Time.time > timeCounter + 1)
            {
                tempColor = transitionTransform.gameObject.renderer.material.color;
                tempColor.a = transitionTransform.gameObject.renderer.material.color.a + 0.01f;
                transitionTransform.gameObject.renderer.material.color = tempColor;
            }
        }
        else if(T2 == true && T3 == false && toggleboo == false)
        {
            // After T2 the second screen fades out twice as fast, 0.02 per step, 50 steps from 1
            // to 0.
            if(transitionTransform.gameObject.renderer.material.color.a>0)
            {
                tempColor = transitionTransform.gameObject.renderer.material.color;
                tempColor.a = transitionTransform.gameObject.renderer.material.color.a - 0.02f;
                transitionTransform.gameObject.renderer.material.color = tempColor;
            }
        }
        else if(T2 == true && T3 == false && toggleboo == true)
        {
            // Third screen fading in at 0.01 per step after a one-second pause; once alpha reaches
            // 1 Update sets T3, which ends all four title branches.
            if(Time.time > timeCounter + 1)
            {
                tempColor = transitionTransform.gameObject.renderer.material.color;
                tempColor.a = transitionTransform.gameObject.renderer.material.color.a + 0.01f;
                transitionTransform.gameObject.renderer.material.color = tempColor;
            }
        }
        else if(realStart == true)
        {
            // Reached only once play has started: fades the overlay out at 0.02 per step; the test
            // is >= 0, so the last step takes alpha just below zero before it stops.
            if(transitionTransform.gameObject.renderer.material.color.a >= 0)
            {
                tempColor = transitionTransform.gameObject.renderer.material.color;
                tempColor.a = transitionTransform.gameObject.renderer.material.color.a - 0.02f;
                transitionTransform.gameObject.renderer.material.color = tempColor;
            }
        }

    }
    /// <summary>
    /// Per frame: advances the play timer and any pending spawn once play has started, then handles
    /// the title keys and stage swaps, and finally the reload and quit keys.
    /// </summary>
    public void Update()
    {
        if(realStart == true)
        {
         if(!gameBeat)
         {
            // Adds time in steps of just over one second rather than every frame: with timeCounter
            // 10.0 and a frame at 11.02, currentTime grows by 1.02 and timeCounter becomes 11.02.
            if(Time.time > timeCounter + 1)
            {
                currentTime += Time.time - timeCounter;
                timeCounter = Time.time;
            }
            // Enabled on every frame of play, since Start hid it and a beaten game hides it again;
            // minutes show with two decimals, so currentTime 90 displays "Min 1.50".
            timeDisplay.gameObject.renderer.enabled = true;
            (timeDisplay.gameObject.GetComponent (typeof(TextMesh)) as TextMesh).text = "Min " + ((currentTime/60).ToString("f2"));
         }
         else
         {
            timeDisplay.gameObject.renderer.enabled = false;
         }
            // Finishes a rewind two seconds after preCreateCharacter: spawns at the saved position
            // and rotation, and clearing the flag lets positionFix resume updating guards.
            if((createCharacterbool == true) && (Time.time>characterCreationTime+2))
            {
                warpIn = true;
                createCharacter(tempPos,tempRot);
                createCharacterbool = false;
            }

            // Puts the noise grain to 0.13–0.37 once 0.3 seconds have passed since
            // characterCreationTime, and keeps setting it on every later frame.
            if(Time.time>characterCreationTime+0.3f)
            {
                (this.gameObject.GetComponent ("NoiseEffect") as NoiseEffect).grainIntensityMin = 0.13f;
                (this.gameObject.GetComponent ("NoiseEffect") as NoiseEffect).grainIntensityMax = 0.37f;
            }
        }   
        

        
                // Enter counts while held, Z and X only on the frame they go down; the branches
                // below take at most one title action per frame.
                if(Input.GetButton("Enter")||Input.GetKeyDown(KeyCode.Z)||Input.GetKeyDown(KeyCode.X))
                {
                    // Starts play on the first accepted key after T3; resetting timeCounter here
                    // makes the timer count from the start of play rather than including the title
                    // time.
                    if(realStart == false && T3 == true)
                    {
                        realStart = true;
                        realStartFunction();
                        transitionTransform2.gameObject.renderer.enabled = false;
                        timeCounter = Time.time;
                    }
                    else
                    {
                        // Only Enter leaves the flicker loop: T1 makes FixedUpdate fade the first
                        // screen out, and toggleboo false marks the fade-out phase.
                        if (Input.GetButton("Enter") && T0 == true && T1 == false)
                        {
                            transitionTransform2.gameObject.renderer.material = MenuTextures[3];
                            T1 = true;
                            toggleboo = false;
                        }
                        else
                        {
                            // Any accepted key moves on only once the second screen has fully
                            // faded in (alpha 1 or more): T2 with toggleboo false starts its
                            // fade-out.
                            if (transitionTransform.gameObject.renderer.material.color.a >= 1 && toggleboo == true && T1 == true && T2 == false)
                            {
                                T2 = true;
                                toggleboo = false;
                            }
                        }
                    } 
                }


                // Flicker loop before Enter: the two steps alternate on toggleboo, so
                // MenuTextures[1] shows for 0.3 seconds and MenuTextures[2] for 0.5, a 0.8-second
                // cycle that repeats until T1 is set.
                if(!T1) //F1/ T0
                {
                    if(Time.time > timeCounter + 0.5f && toggleboo == true) // F1
                    {
                        transitionTransform.gameObject.renderer.material = MenuTextures[1];
                        timeCounter = Time.time;
                        toggleboo = false;

                        // The noise burst and heavy grain of 5 happen only on the very first step,
                        // before T0 is set.
                        if(! T0)
                        {
                            audio.PlayOneShot(whiteNoise);
                            (this.gameObject.GetComponent ("NoiseEffect") as NoiseEffect).grainIntensityMin = 5;
                            (this.gameObject.GetComponent ("NoiseEffect") as NoiseEffect).grainIntensityMax = 5;
                        }
                    }
                    else if(Time.time > timeCounter + 0.3f && toggleboo == false) // F2
                    {
                        // Second step: shows MenuTextures[2], calms the grain and sets T0, which
                        // makes Enter effective and keeps later first steps quiet.
                        transitionTransform.gameObject.renderer.material = MenuTextures[2];
                        timeCounter = Time.time;
                        toggleboo = true;
                        T0 = true;

                        (this.gameObject.GetComponent ("NoiseEffect") as NoiseEffect).grainIntensityMin = 0.13f;
                        (this.gameObject.GetComponent ("NoiseEffect") as NoiseEffect).grainIntensityMax = 0.37f;

                        // The opening clip starts once; setting menuStarted then lets FixedUpdate
                        // chain later clips through playMusic.
                        if (!menuStarted)
                        {
                            audio.volume = 1;
                            audio.clip = sectionMusicList[0];
                            audio.Play();
                        }
                        menuStarted = true;
                    }
                }

                // When the first screen has faded out, swap in the second screen at alpha 0 and
                // let FixedUpdate fade it in; this block runs on each frame while alpha stays at
                // or below 0.
                if (T1 == true && T2 == false)
                {
                    if (!(transitionTransform.gameObject.renderer.material.color.a > 0))
                    {
                        transitionTransform.gameObject.renderer.material = MenuTextures[4];

                        Color fadeColor = transitionTransform.gameObject.renderer.material.color;
                        fadeColor.a = 0;
                        transitionTransform.gameObject.renderer.material.color = fadeColor;
                        // Only the first frame of the swap resets timeCounter; without the
                        // toggleboo test the one-second wait would restart every frame, alpha
                        // would stay at 0 and the fade-in would never begin.
                        if(toggleboo == false)
                        {
                            timeCounter = Time.time;
                        }
                        toggleboo = true;
                    }
                }
                // Same swap for the third screen after T2, followed by the check that sets T3 once
                // it is fully shown.
                if(T2 == true && T3 == false)
                {
                    if(transitionTransform.gameObject.renderer.material.color.a <= 0)
                    {
                        transitionTransform.gameObject.renderer.material = MenuTextures[5];

                        Color fadeColor = transitionTransform.gameObject.renderer.material.color;
                        fadeColor.a = 0;
                        transitionTransform.gameObject.renderer.material.color = fadeColor;
                         if(toggleboo == false)
                        {
                            timeCounter = Time.time;
                        }
                        toggleboo = true;
                    }
                    // The toggleboo test stops the fully opaque second screen, still showing on
                    // the frame T2 is set, from setting T3; alpha 1 here must belong to the third
                    // screen.
                    if(transitionTransform.gameObject.renderer.material.color.a >= 1 && toggleboo == true)
                    {
                        T3 = true;
                    }
                }

            // R reloads scene 0 at any stage, title or play.
            if(Input.GetKeyDown(KeyCode.R))
            {
                Application.LoadLevel(0);
            }

            // Escape quits while held; Application.Quit has no effect in the editor.
            if(Input.GetKey("escape"))
            {
            Application.Quit();
            } 
    }

        /// <summary>
        /// Registers a character so guard targeting, cloning and the cleanup methods see it; there
        /// is no duplicate check, so adding one twice lists it twice.
        /// </summary>
        public void addToPlayerArray(System.Object playerObject)
        {
            playerArray.Push(playerObject);
        }

        /// <summary>
        /// Rebuilds timeRecordArray from scratch with one TimeCreation per live character in
        /// playerArray; timeTravel later replays exactly these records.
        /// </summary>
        public void timeRecord()
        {
            timeRecordArray.clear();

            foreach(System.Object playerObject in playerArray)
            {
              // Unity's overloaded comparison treats destroyed objects as null, so characters
              // destroyed since being listed are skipped.
              if((playerObject as UnityEngine.Object)!=null)
              {
                // Arguments follow the same order as the overload below, so the two true values
                // sit in its clone and timeTraveled positions.
                timeRecordArray.Push(new TimeCreation((((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).leftArray,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).rightArray,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).jumpArray,   
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).currentActionNum,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).maximumAction,
                                                  true,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).currentTransformPos,
                                                  true,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).upArray,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).downArray,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).shotArray,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).actualSpeedArray,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).currentJump,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).leftLast,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).rightLast,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).falling,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).jumping,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).upPressArray,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).cameraObject,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).bulletArray,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).bulletTimeArray,
                                                  (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).deltaTimeArray
                        ));
              }
            }
        }

        /// <summary>
        /// Appends one record without clearing, so it can add to a list built by the parameterless
        /// timeRecord.
        /// </summary>
        public void timeRecord(System.Object leftArray, System.Object rightArray,System.Object jumpArray, System.Object currentActionNum,
                              System.Object maximumAction, System.Object clone, System.Object recordPos, System.Object timeTraveled,
                              System.Object upArray, System.Object downArray, System.Object shotArray, System.Object actualSpeedArray,
                              System.Object currentJump, System.Object leftLast, System.Object rightLast, System.Object falling, System.Object jumping,
                              System.Object upPressArray, System.Object cameraObject_, System.Object bulletArray, System.Object bulletTimeArray, System.Object deltaTimeArray)
        {   
            timeRecordArray.Push(new TimeCreation(leftArray,  
                                                  rightArray,
                                                  jumpArray,  
                                                  currentActionNum,
                                                  maximumAction,
                                                  clone,
                                                  recordPos ,
                                                  timeTraveled,
                                                  upArray,
                                                  downArray,
                                                  shotArray,
                                                  actualSpeedArray,
                                                  currentJump,
                                                  leftLast,
                                                  rightLast,
                                                  falling,
                                                  jumping,
                                                  upPressArray,
                                                  cameraObject_, 
                                                  bulletArray,  
                                                  bulletTimeArray,
                                                  deltaTimeArray));
        }


        /// <summary>
        /// Replaces every tracked character with replay clones: destroys the live ones, clears the
        /// list, then instantiates one clone per record and copies the recorded input arrays and
        /// state into its CharacterScript.
        /// </summary>
        public void timeTravel()
        {
            timeTraveling = true;

            foreach(System.Object playerObject in playerArray)
            {
              if((playerObject as UnityEngine.Object)!=null)
              {
                UnityEngine.Object.Destroy(((Component)playerObject).gameObject);
              }
            }
            // Cleared before spawning so that only the new clones end up in playerArray.
            playerArray.clear();

            // The casts below unbox, so each record must hold exactly these types: int for the two
            // action counters, float for currentJump, bool for the four flags and Vector3 for
            // recordPos, or the cast throws.
            foreach(TimeCreation timeRecord in timeRecordArray)
            {
                // Each clone starts at the prefab's default place; clone, record and timeTraveled
                // are set directly rather than taken from the record.
                player1 = (Transform)Instantiate(characterPrefab);
                
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).leftArray = (UnityScript.Lang.Array)timeRecord.leftArray;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).rightArray = (UnityScript.Lang.Array)timeRecord.rightArray;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).jumpArray = (UnityScript.Lang.Array)timeRecord.jumpArray; 
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).upArray = (UnityScript.Lang.Array)timeRecord.upArray;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).downArray = (UnityScript.Lang.Array)timeRecord.downArray;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).shotArray = (UnityScript.Lang.Array)timeRecord.shotArray; 
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).currentActionNum = (int)timeRecord.currentActionNum; 
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).maximumAction = (int)timeRecord.maximumAction;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).clone = true;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).record = false;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).recordPos = (Vector3)timeRecord.recordPos;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).timeTraveled = true;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).actualSpeedArray = (UnityScript.Lang.Array)timeRecord.actualSpeedArray; 
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).currentJump = (float)timeRecord.currentJump;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).rightLast = (bool)timeRecord.rightLast;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).leftLast = (bool)timeRecord.leftLast;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).jumping = (bool)timeRecord.jumping;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).falling = (bool)timeRecord.falling;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).upPressArray = (UnityScript.Lang.Array)timeRecord.upPressArray;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).cameraObject = (Transform)timeRecord.cameraObject;
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).bulletArray = (UnityScript.Lang.Array)timeRecord.bulletArray; 
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).bulletTimeArray = (UnityScript.Lang.Array)timeRecord.bulletTimeArray; 
                (((Transform)player1).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).deltaTimeArray = (UnityScript.Lang.Array)timeRecord.deltaTimeArray; 

                // Registered through addToPlayerArray, so the next timeRecord, timeTravel or kill
                // call includes it.
                addToPlayerArray(player1);
            }
        }
        
        /// <summary>
        /// Maps a character position to a section: on first entry it stamps timeAtCurrentSection,
        /// restarts that section's message and sets sectionNumber, then every call moves the
        /// camera; afterwards it gives each guard a target from the position or from any tracked
        /// character that guard can see.
        /// </summary>
        public void positionFix(System.Object pos)
        {
            // pos must be a boxed Vector3; the unboxing cast throws otherwise.
            Vector3 position = (Vector3)pos;

            float distance;
            float verticalDistance;

            // Ranges are open at both ends and checked in order, so a position exactly on a
            // boundary such as x 4.372225 or x 32, or between 73.9 and 74.1, matches no branch and
            // leaves camera, section and volumes as they were.
            if(position.x>(9.509965f*-1) && position.x <4.372225f)
            {
                // The block below runs on first entry only, but turret volumes are set on every
                // call: 0.15 and 0.07 here, 0.4 and 0.2 in section 2, 0.15 and 0.05 in section 3,
                // 0.07 and 0 in the upper part of section 4 and volume 0 below it; from section 5
                // on they keep their last values.
                if(section1 == false)
                {
                    timeAtCurrentSection = currentTime;
                    (MessageList[0].gameObject.GetComponent(typeof(TextFadeInOut)) as TextFadeInOut).end = false;
                    sectionNumber = 1;
                }
                (turretSoundControl.gameObject.GetComponent (typeof(TurretMain)) as TurretMain).volumeControl = 0.15f;
                (turretSoundControl.gameObject.GetComponent (typeof(TurretMain)) as TurretMain).bulletVolumeControl = 0.07f;
                section1 = true;
                this.transform.position = position1;
                positionNumber =1;
            }
            else if(position.x>4.372225f && position.x < 17.76898f)
            {
                if(section2 == false)
                {
                    timeAtCurrentSection = currentTime;
                    (MessageList[1].gameObject.GetComponent(typeof(TextFadeInOut)) as TextFadeInOut).end = false;
                    sectionNumber = 2;
                }
                (turretSoundControl.gameObject.GetComponent (typeof(TurretMain)) as TurretMain).volumeControl = 0.4f;   
                (turretSoundControl.gameObject.GetComponent (typeof(TurretMain)) as TurretMain).bulletVolumeControl = 0.2f;   
                section2 = true;
                this.transform.position = position2;
                positionNumber =2;
            }
            else if(position.x>17.76898f && position.x <32)
            {
                if(section3 == false)
                {
                    timeAtCurrentSection = currentTime;
                    (MessageList[2].gameObject.GetComponent(typeof(AutoType)) as AutoType).end = false;
                    sectionNumber = 3;
                    // First entry into section 3 plays guard 0's first voice-over at full volume;
                    // sections 5 and 7 do the same for guards 2 and 1.
                    allGuards[0].audio.volume = 1;
                    allGuards[0].audio.clip = (allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).voiceOvers[0];
                    allGuards[0].audio.Play();
                }
                (turretSoundControl.gameObject.GetComponent (typeof(TurretMain)) as TurretMain).volumeControl = 0.15f;   
                (turretSoundControl.gameObject.GetComponent (typeof(TurretMain)) as TurretMain).bulletVolumeControl = 0.05f;   
                section3 = true;
                this.transform.position = position3;
                positionNumber =3;
            }
            else if(position.x>32 && position.x <37.4f)
            {
                // The upper part of section 4 never sets section4, so this block runs again on
                // every call here and keeps MessageList[4] hidden until the lower part is reached.
                if(section4 == false)
                {
                    MessageList[4].gameObject.renderer.enabled = false;
                    sectionNumber = 4;
                }
                (turretSoundControl.gameObject.GetComponent (typeof(TurretMain)) as TurretMain).volumeControl = 0.07f;
                (turretSoundControl.gameObject.GetComponent (typeof(TurretMain)) as TurretMain).bulletVolumeControl = 0f;
                this.transform.position = position4;
                positionNumber =4;
            }
            else if(position.x>37.4f && position.x <46 && position.y<(0.3325027f*-1))
            {
                // Lower part of section 4, x 37.4 to 46 with y below -0.3325: x 40, y -2 lands
                // here at position412 with positionNumber 5, while x 40, y 1 matches no branch.
                // First entry shows message 4 in place of message 3.
                if(section4 == false)
                {
                    timeAtCurrentSection = currentTime;
                    MessageList[4].gameObject.renderer.enabled = true;
                    MessageList[3].gameObject.renderer.enabled = false;

                    sectionNumber = 4;
                }
                (turretSoundControl.gameObject.GetComponent (typeof(TurretMain)) as TurretMain).volumeControl = 0f;
                section4 = true;
                this.transform.position = position412;
                positionNumber =5;
            }
             else if(position.x>46 && position.x <60.1f)
            {
                if(section5 == false)
                {
                    timeAtCurrentSection = currentTime;
                    MessageList[4].gameObject.renderer.enabled = false;
                    (MessageList[5].gameObject.GetComponent(typeof(TextFadeInOut)) as TextFadeInOut).end = false;
                    sectionNumber = 5;
                    allGuards[2].audio.volume = 1;
                    allGuards[2].audio.clip = (allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).voiceOvers[0];
                    allGuards[2].audio.Play();
                }
                section5 = true;
                this.transform.position = position5;
                positionNumber = 6;
            }
            else if(position.x>60.1f && position.x <73.9f)
            {
                if(section6 == false)
                {
                    timeAtCurrentSection = currentTime;
                    (MessageList[6].gameObject.GetComponent(typeof(TextFadeInOut)) as TextFadeInOut).end = false;
                    sectionNumber = 6;
                }
                section6 = true;
                this.transform.position = position6;
                positionNumber = 7;
            }
            else if(position.x >74.1f && position.x<88.2f )
            {
                if(section7 == false)
                {
                    timeAtCurrentSection = currentTime;
                    (MessageList[7].gameObject.GetComponent(typeof(TextFadeInOut)) as TextFadeInOut).end = false;
                    sectionNumber = 6;
                    allGuards[1].audio.volume = 1;
                    allGuards[1].audio.clip = (allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).voiceOvers[0];
                    allGuards[1].audio.Play();
                }
                section7 = true;
                this.transform.position = position7;
                positionNumber = 8;
            }
            else if(position.x>88.2f && position.x<110.2f)
            {
                // Last section: the boss countdown flag is set on every call here, not just the
                // first.
                if(section8 == false)
                {
                    timeAtCurrentSection = currentTime;
                    sectionNumber = 7;
                }
                (bossTransform.gameObject.GetComponent(typeof(BossScript)) as BossScript).countDownStarted = true;
                section8 = true;
                this.transform.position = position8;
                positionNumber = 9;
            }

            // Target update per guard; distance is full 3D, and verticalDistance is just the
            // height gap because both points are built with x and z at 0.
            foreach(Transform guardObj in allGuards)
            {
              // Whether this guard has seen the player or a clone in this pass.
              bool playerSpotted = false;
              // Null entries are skipped here, unlike in clonePositionFix.
              if(guardObj != null)
              {
                distance = UnityEngine.Vector3.Distance(position, guardObj.gameObject.transform.position);
                verticalDistance = UnityEngine.Vector3.Distance(new UnityEngine.Vector3(0, position.y, 0),
                                                         new UnityEngine.Vector3(0, guardObj.gameObject.transform.position.y, 0));

                // Same-floor test: a height gap under 0.6 counts as the same level. While a rewind
                // spawn is pending the position is ignored both ways; on another floor the guard
                // loses its target, with distance -1 and gotShot cleared. On the same floor but
                // unseen, the guard keeps its old target.
                if(verticalDistance <(0.60f) && createCharacterbool == false)
                {
                    // Seen if within frontDistance on the side the guard faces, within
                    // backDistance on the side behind it, or if the guard has been shot. If
                    // frontDistance were 5 and backDistance 2, a left-facing guard at x 10 would
                    // see x 6 (4 ahead) but not x 13 (3 behind).
                    if((distance < (guardObj.gameObject.GetComponent(typeof(GuardScript)) as GuardScript).frontDistance &&
                        ((position.x < (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).transform.position.x &&
                        (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).facingLeft == true) ||
                        (position.x > (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).transform.position.x &&
                        (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).facingLeft == false))) ||
                        (distance < (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).backDistance && 
                        ((position.x < (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).transform.position.x &&
                        (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).facingLeft == false) ||
                        (position.x > (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).transform.position.x &&
                        (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).facingLeft == true))) ||
                        (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).gotShot == true)
                    {
                        (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).playerPos = position;
                        (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).distance_from_player = distance;
                        // Marks the sighting so a later character on another floor cannot clear it
                        // in this same pass.
                        playerSpotted = true;
                    }
                }
                else if(createCharacterbool == false)
                {
                    (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).playerPos = position;
                    (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).distance_from_player = -1;
                    (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).gotShot = false;
                }

                // Every tracked character is tested the same way; each one that is seen overwrites
                // the target, so when several are seen the last in the list wins, not the nearest.
                if(playerArray.length!=0)
                {
                    foreach(System.Object playerObject in playerArray)
                    {
                      if((playerObject as UnityEngine.Object)!=null)
                      {
                        distance = UnityEngine.Vector3.Distance(((Component)playerObject).gameObject.transform.position, 
                                                                 guardObj.gameObject.transform.position);

                        verticalDistance = UnityEngine.Vector3.Distance(new UnityEngine.Vector3(0, 
                                                                 ((Component)playerObject).gameObject.transform.position.y,0),
                                                                 new UnityEngine.Vector3(0, 
                                                                 guardObj.gameObject.transform.position.y,0));

                        // A character on another floor clears the target only if nothing was seen
                        // yet in this pass and no spawn is pending; the cleared target falls back
                        // to the given position.
                        if(verticalDistance <(0.60f))
                        {
                            if((distance < (guardObj.gameObject.GetComponent(typeof(GuardScript)) as GuardScript).frontDistance &&
                                ((((Component)playerObject).gameObject.transform.position.x < (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).transform.position.x &&
                                (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).facingLeft == true) ||
                                (((Component)playerObject).gameObject.transform.position.x > (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).transform.position.x &&
                                (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).facingLeft == false))) ||
                                (distance < (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).backDistance && 
                                ((((Component)playerObject).gameObject.transform.position.x < (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).transform.position.x &&
                                (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).facingLeft == false) ||
                                (((Component)playerObject).gameObject.transform.position.x > (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).transform.position.x &&
                                 (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).facingLeft == true))) ||
                                (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).gotShot == true)
                            {
                                (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).playerPos = ((Component)playerObject).gameObject.transform.position;
                                (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).distance_from_player = distance;
                                playerSpotted = true;
                            }
                        }
                        else if(playerSpotted == false && createCharacterbool == false)
                        {
                            (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).playerPos = position;
                            (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).distance_from_player = -1;
                            (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).gotShot = false;
                        }
                      }
                    }
                }
              }
            }
        }

        /// <summary>
        /// Moves the camera by x alone, with no section effects, guard updates or height test; its
        /// first range starts at x -4.38 rather than positionFix's -9.51, and x 37.4 to 46 picks
        /// position412 at any height.
        /// </summary>
        public void moveCamera(System.Object pos)
        {
            Vector3 position = (Vector3)pos;
            
            if(position.x>(4.379965f*-1) && position.x <4.372225f)
            {
                this.transform.position = position1;
                positionNumber =1;
            }
            else if(position.x>4.372225f && position.x < 17.76898f)
            {
                this.transform.position = position2;
                positionNumber =2;
            }
            else if(position.x>17.76898f && position.x <32)
            {
                this.transform.position = position3;
                positionNumber =3;
            }
            else if(position.x>32 && position.x <37.4f)
            {
                this.transform.position = position4;
                positionNumber =4;
            }
            else if(position.x>37.4f && position.x <46)
            {
                this.transform.position = position412;
                positionNumber =5;
            }
            else if(position.x>46 && position.x <60.1f)
            {
                this.transform.position = position5;
                positionNumber =6;
            }
            else if(position.x>60.1f && position.x <73.9f)
            {
                this.transform.position = position6;
                positionNumber =7;
            }
            else if(position.x>74.1f && position.x<88.2f)
            {
                this.transform.position = position7;
                positionNumber =8;
            }
            else if(position.x>88.2f && position.x<110.2f)
            {
                this.transform.position = position8;
                positionNumber =9;
            }
        }

        /// <summary>
        /// Points every guard at pos and records a distance: with exactly one tracked character
        /// that is pos's own distance; otherwise the stored distance ends as the smallest of pos's
        /// and each live character's, while playerPos stays pos. Example: pos 8 away and characters
        /// 5 and 12 away give distance 5.
        /// </summary>
        public void clonePositionFix(System.Object pos)
        {
            // Entries are not null-checked here, so every slot of allGuards must hold a guard.
            foreach(var guardObj in allGuards)
            {
                    if(playerArray.length==1)
                    {
                        float dist = UnityEngine.Vector3.Distance((Vector3)pos,guardObj.gameObject.transform.position);

                        (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).playerPos = (Vector3)pos;
                        (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).distance_from_player = dist;
                    }
                    else
                    {
                        // An empty playerArray also lands here, leaving just pos's own distance.
                        float dist = UnityEngine.Vector3.Distance((Vector3)pos,guardObj.gameObject.transform.position);

                        (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).playerPos = (Vector3)pos;
                        (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).distance_from_player = dist;

                        foreach(var playerObject in playerArray)
                        {
                          if((playerObject as UnityEngine.Object)!=null)
                          {
                            dist = UnityEngine.Vector3.Distance(((Component)playerObject).gameObject.transform.position,
                                                                guardObj.gameObject.transform.position);
                            if(dist < (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).distance_from_player
                                ||  (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).distance_from_player == -1)
                            {
                                (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).playerPos = (Vector3)pos;
                                (guardObj.gameObject.GetComponent (typeof(GuardScript)) as GuardScript).distance_from_player = dist;
                            }
                          }
                        }
                    }
            }
        }

        /// <summary>
        /// Destroys every listed character that is still there and empties the list.
        /// </summary>
        public void reset()
        {
            foreach(System.Object playerObject in playerArray)
            {
              if((playerObject as UnityEngine.Object)!=null)
              {
                UnityEngine.Object.Destroy(((Component)playerObject).gameObject);
              }
            }
            // Destroy takes effect at the end of the frame, so the objects still exist until then;
            // clearing the list now keeps later calls this frame from reaching them.
            playerArray.clear();

        }

        /// <summary>
        /// Begins a rewind to the last snapshot: restores the saved time, updates guards and camera
        /// for pos, starts the rewind effect, writes every recordEverything value back by index and
        /// then clears the snapshot arrays; the character itself appears two seconds later through
        /// Update. Needs a full snapshot taken since the last clear, and rot must be a boxed
        /// Quaternion for that later spawn.
        /// </summary>
        public void preCreateCharacter(System.Object pos,System.Object rot)
        {
            currentTime = timeSave;

            ((Transform)timeSphere1).renderer.enabled = false;

            // Called before createCharacterbool is set, so guards still take pos as a target this
            // once; after that positionFix leaves their targets alone until the spawn.
            positionFix(pos);
            createCharacterbool = true;

            tempPos = (Vector3)pos;
            tempRot = rot;

            audio.PlayOneShot(whiteNoise);

            // Re-places the camera by x alone after positionFix, so a pos that positionFix leaves
            // unchanged, such as x 40 at y 1, still gets position412.
            moveCamera(tempPos);

            // Starts both of Update's timers: the spawn at +2 seconds and the grain reset at +0.3.
            characterCreationTime = Time.time;


            // One reverse effect per rewind, placed at pos and facing right; nothing here keeps
            // track of it.
            Transform reverseEffect = (Transform)UnityEngine.Object.Instantiate(timeTransformR);
            reverseEffect.gameObject.transform.position = (Vector3)pos;
            (reverseEffect.gameObject.GetComponent (typeof(TimeTravelReverse)) as TimeTravelReverse).facingLeft = false;


            // Values are set by member name at run time through the Boo runtime, in
            // recordEverything's push order: platform1 index 0 raise, 1 up_, 2 waitCount.
            RuntimeServices.SetProperty(allPlatforms[0].gameObject.GetComponent(typeof(ElevatorScript)), "raise", platform1Array[0]);
            RuntimeServices.SetProperty(allPlatforms[0].gameObject.GetComponent(typeof(ElevatorScript)), "up_", platform1Array[1]);
            RuntimeServices.SetProperty(allPlatforms[0].gameObject.GetComponent(typeof(ElevatorScript)), "waitCount", platform1Array[2]);


            // Platforms 2 to 4: index 0 lower, 1 elevator.
            RuntimeServices.SetProperty(allPlatforms[1].gameObject.GetComponent(typeof(GearElevatorScript)), "lower", platform2Array[0]);
            RuntimeServices.SetProperty(allPlatforms[1].gameObject.GetComponent(typeof(GearElevatorScript)), "elevator", platform2Array[1]);


            RuntimeServices.SetProperty(allPlatforms[2].gameObject.GetComponent(typeof(GearElevatorScript)), "lower", platform3Array[0]);
            RuntimeServices.SetProperty(allPlatforms[2].gameObject.GetComponent(typeof(GearElevatorScript)), "elevator", platform3Array[1]);

            RuntimeServices.SetProperty(allPlatforms[3].gameObject.GetComponent(typeof(GearElevatorScript)), "lower", platform4Array[0]);
            RuntimeServices.SetProperty(allPlatforms[3].gameObject.GetComponent(typeof(GearElevatorScript)), "elevator", platform4Array[1]);

            // The bridge also gets its recorded position back from index 2.
            RuntimeServices.SetProperty(allPlatforms[4].gameObject.GetComponent(typeof(GearBridgeScript)), "draw", platform5Array[0]);
            RuntimeServices.SetProperty(allPlatforms[4].gameObject.GetComponent(typeof(GearBridgeScript)), "elevator", platform5Array[1]);
            (allPlatforms[4].gameObject.GetComponent(typeof(GearBridgeScript)) as GearBridgeScript).transform.position = (Vector3)platform5Array[2];


            // Gears: index 0 shotCounter, 1 zRotation.
            RuntimeServices.SetProperty(allGears[0].gameObject.GetComponent(typeof(GearScript)), "shotCounter", gear1Array[0]);
            RuntimeServices.SetProperty(allGears[0].gameObject.GetComponent(typeof(GearScript)), "zRotation", gear1Array[1]);

            RuntimeServices.SetProperty(allGears[1].gameObject.GetComponent(typeof(BigGearScript)), "shotCounter", gear2Array[0]);
            RuntimeServices.SetProperty(allGears[1].gameObject.GetComponent(typeof(BigGearScript)), "zRotation", gear2Array[1]);


            // Guard restore follows the 24-entry snapshot layout but skips index 11 (shoot) and 16
            // (playerPos); the position at 21 is assigned directly to the Transform.
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "status", guard1Array[0]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "HP", guard1Array[1]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "isOnGround", guard1Array[2]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "rightWall", guard1Array[3]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "leftWall", guard1Array[4]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "gotShot", guard1Array[5]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "distance_from_player", guard1Array[6]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "pyMovement", guard1Array[7]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "nyMovement", guard1Array[8]);   
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "section", guard1Array[9]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "rightRun", guard1Array[10]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "leftRun", guard1Array[12]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "ActualSpeed", guard1Array[13]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "Act", guard1Array[14]);       
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "facingLeft", guard1Array[15]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "frameSpeed", guard1Array[17]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "currentTime", guard1Array[18]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "frameChangeCount", guard1Array[19]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "currentJump", guard1Array[20]);   
            (allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).gameObject.transform.position = (Vector3)guard1Array[21]; 
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "enemySpoted", guard1Array[22]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "confusion", guard1Array[23]);

            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "status", guard2Array[0]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "HP", guard2Array[1]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "isOnGround", guard2Array[2]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "rightWall", guard2Array[3]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "leftWall", guard2Array[4]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "gotShot", guard2Array[5]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "distance_from_player", guard2Array[6]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "pyMovement", guard2Array[7]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "nyMovement", guard2Array[8]);   
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "section", guard2Array[9]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "rightRun", guard2Array[10]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "leftRun", guard2Array[12]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "ActualSpeed", guard2Array[13]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "Act", guard2Array[14]);       
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "facingLeft", guard2Array[15]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "frameSpeed", guard2Array[17]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "currentTime", guard2Array[18]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "frameChangeCount", guard2Array[19]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "currentJump", guard2Array[20]);   
            (allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).gameObject.transform.position = (Vector3)guard2Array[21]; 
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "enemySpoted", guard2Array[22]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "confusion", guard2Array[23]);

            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "status", guard3Array[0]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "HP", guard3Array[1]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "isOnGround", guard3Array[2]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "rightWall", guard3Array[3]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "leftWall", guard3Array[4]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "gotShot", guard3Array[5]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "distance_from_player", guard3Array[6]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "pyMovement", guard3Array[7]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "nyMovement", guard3Array[8]);   
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "section", guard3Array[9]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "rightRun", guard3Array[10]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "leftRun", guard3Array[12]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "ActualSpeed", guard3Array[13]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "Act", guard3Array[14]);       
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "facingLeft", guard3Array[15]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "frameSpeed", guard3Array[17]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "currentTime", guard3Array[18]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "frameChangeCount", guard3Array[19]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "currentJump", guard3Array[20]);   
            (allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).gameObject.transform.position = (Vector3)guard3Array[21]; 
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "enemySpoted", guard3Array[22]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "confusion", guard3Array[23]);
            
            // Door: index 0 doorLift, 1 doorOpen.
            RuntimeServices.SetProperty(allDoors[0].gameObject.GetComponent(typeof(FloorSwitch)), "doorLift", door1Array[0]);
            RuntimeServices.SetProperty(allDoors[0].gameObject.GetComponent(typeof(FloorSwitch)), "doorOpen", door1Array[1]);

            // Boss: 0 countDownNum, 1 the collider's hit_, 2 aborted, 3 countDownStarted, 4
            // renderer enabled, 5 timeCounter.
            RuntimeServices.SetProperty(bossTransform.gameObject.GetComponent(typeof(BossScript)), "countDownNum", bossArray[0]);
            RuntimeServices.SetProperty((bossTransform.gameObject.GetComponent(typeof(BossScript)) as BossScript).bossCollision.gameObject.GetComponent(typeof(BossCollision)), "hit_", bossArray[1]);
            RuntimeServices.SetProperty(bossTransform.gameObject.GetComponent(typeof(BossScript)), "aborted", bossArray[2]);
            RuntimeServices.SetProperty(bossTransform.gameObject.GetComponent(typeof(BossScript)), "countDownStarted", bossArray[3]);
            (bossTransform.gameObject.GetComponent(typeof(BossScript)) as BossScript).renderer.enabled = (bool)bossArray[4];
            RuntimeServices.SetProperty(bossTransform.gameObject.GetComponent(typeof(BossScript)), "timeCounter", bossArray[5]);

            // Cleared only after every value is written, so the next recordEverything starts again
            // at index 0; each snapshot can be restored once, and a new recordEverything is needed
            // before the next rewind.
            bossArray.clear();

            platform1Array.clear();
            platform2Array.clear();
            platform3Array.clear();
            platform4Array.clear();
            platform5Array.clear();

            gear1Array.clear();
            gear2Array.clear();

            guard1Array.clear();
            guard2Array.clear();
            guard3Array.clear();

            door1Array.clear();

            (this.gameObject.GetComponent ("NoiseEffect") as NoiseEffect).grainIntensityMax = 0.37f;
        }

        /// <summary>
        /// Spawns a character at pos and rot; Update calls it with tempPos and tempRot. The
        /// character takes this camera, starts with both action counters at -1, is marked
        /// time-traveled, records pos and starts off the ground; it is not added to playerArray
        /// here.
        /// </summary>
        public void createCharacter(System.Object pos,System.Object rot)
        {
            Transform player;

            player = (Transform)UnityEngine.Object.Instantiate(characterPrefab, (Vector3)pos, (Quaternion)rot);

            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).cameraObject = Myself;
            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).currentActionNum = -1;
            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).maximumAction = -1;
            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).timeTraveled = true;
            // recordPos is set by name at run time because pos arrives as an object.
            RuntimeServices.SetProperty(player.gameObject.GetComponent (typeof(CharacterScript)), "recordPos", pos);
            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).isOnGround = false;

            player1 = player;
        }
        

        /// <summary>
        /// Restarts the current section at once: rolls currentTime back to the section's start,
        /// spawns at pos and rot, puts platforms, gears, guards and the boss back to their starting
        /// values, then runs positionFix for the new position.
        /// </summary>
        public void createCharacter2(System.Object pos,System.Object rot)
        {
            Transform player;

            audio.PlayOneShot(whiteNoise);
            
            currentTime = timeAtCurrentSection;
            characterCreationTime = Time.time;
            player = (Transform)UnityEngine.Object.Instantiate(characterPrefab, (Vector3)pos, (Quaternion)rot);

            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).cameraObject = Myself;
            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).currentActionNum = -1;
            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).maximumAction = -1;
            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).timeTraveled = true;
            RuntimeServices.SetProperty(player.gameObject.GetComponent (typeof(CharacterScript)), "recordPos", pos);
            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).isOnGround = false;

			player1 = player;
            // resetGuards runs before positionFix so the guards' fresh state takes its target from
            // pos instead of having that target wiped afterwards.
            resetGuards();

            positionFix(pos);
        }

        /// <summary>
        /// Like createCharacter2 but with no time rollback or noise burst, and spawned at the
        /// prefab's default place and rotation while recordPos and positionFix still use pos.
        /// </summary>
        public void createCharacter3(System.Object pos)
        {

            Transform player;

            characterCreationTime = Time.time;
            player = (Transform)UnityEngine.Object.Instantiate(characterPrefab);

            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).cameraObject = Myself;
            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).currentActionNum = -1;
            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).maximumAction = -1;
            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).timeTraveled = true;
            RuntimeServices.SetProperty(player.gameObject.GetComponent (typeof(CharacterScript)), "recordPos", pos);
            (player.gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).isOnGround = false;

			player1 = player;
            resetGuards();

            positionFix(pos);
        }

        /// <summary>
        /// Destroys every tracked character along with its bullets, hides the time sphere and
        /// resets the world through resetGuards; characterCreationTime also restarts the 0.3-second
        /// grain timer.
        /// </summary>
        public void killAllPlayers()
        {
            ((Transform)timeSphere1).renderer.enabled = false;

            timeTraveling = true;

            characterCreationTime = Time.time;


            foreach(System.Object playerObject in playerArray)
            {
              if((playerObject as UnityEngine.Object)!=null)
              {
                
                // Each character's bulletArray is walked so its projectiles go with it; null or
                // destroyed entries are skipped.
                foreach(System.Object bullet in (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).bulletArray)
                {
                    if((bullet as UnityEngine.Object)!=null)
                    {
                        UnityEngine.Object.Destroy(((Component)bullet).gameObject);
                    }
                }
                UnityEngine.Object.Destroy(((Component)playerObject).gameObject);
              }
            }
            playerArray.clear();

            // Runs after the list is cleared, so the world is back at its start state with no
            // tracked characters left.
            resetGuards();
           

        }

        /// <summary>
        /// Puts platforms and gears to fixed start values and each guard back to what
        /// realStartFunction captured, except that status, gotShot, distance, enemySpoted,
        /// confusion and the thought bubble get fixed values; then restarts the boss and discards
        /// any snapshot, so a later rewind needs a new recordEverything. realStartFunction must
        /// have run first.
        /// </summary>
        public void resetGuards()
        {
            (allPlatforms[0].gameObject.GetComponent(typeof(ElevatorScript)) as ElevatorScript).raise = 0;
            (allPlatforms[0].gameObject.GetComponent(typeof(ElevatorScript)) as ElevatorScript).up_ = true;
            (allPlatforms[0].gameObject.GetComponent(typeof(ElevatorScript)) as ElevatorScript).waitCount = 0;

            (allPlatforms[1].gameObject.GetComponent(typeof(GearElevatorScript)) as GearElevatorScript).lower = 0;
            (allPlatforms[1].gameObject.GetComponent(typeof(GearElevatorScript)) as GearElevatorScript).elevator = true;


            (allPlatforms[2].gameObject.GetComponent(typeof(GearElevatorScript)) as GearElevatorScript).lower = 0;
            (allPlatforms[2].gameObject.GetComponent(typeof(GearElevatorScript)) as GearElevatorScript).elevator = true;

            (allPlatforms[3].gameObject.GetComponent(typeof(GearElevatorScript)) as GearElevatorScript).lower = 0;
            (allPlatforms[3].gameObject.GetComponent(typeof(GearElevatorScript)) as GearElevatorScript).elevator = true;

            (allPlatforms[4].gameObject.GetComponent(typeof(GearBridgeScript)) as GearBridgeScript).draw = 0;
            (allPlatforms[4].gameObject.GetComponent(typeof(GearBridgeScript)) as GearBridgeScript).elevator= true;

            (allGears[0].gameObject.GetComponent(typeof(GearScript)) as GearScript).shotCounter =  0;
            (allGears[0].gameObject.GetComponent(typeof(GearScript)) as GearScript).zRotation = 0;

            (allGears[1].gameObject.GetComponent(typeof(BigGearScript)) as BigGearScript).shotCounter =  0;
            (allGears[1].gameObject.GetComponent(typeof(BigGearScript)) as BigGearScript).zRotation = 0;

            (allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).status = "still";
            // Reset arrays are read from index 1; status, gotShot and distance get the fixed
            // values around these lines instead, and unlike the snapshot restore, shoot at 11 and
            // playerPos at 16 are used.
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "HP", guard1ResetArray[1]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "isOnGround", guard1ResetArray[2]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "rightWall", guard1ResetArray[3]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "leftWall", guard1ResetArray[4]);
            (allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).gotShot = false;
            (allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).distance_from_player = -1;
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "pyMovement", guard1ResetArray[7]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "nyMovement", guard1ResetArray[8]);   
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "section", guard1ResetArray[9]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "rightRun", guard1ResetArray[10]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "shoot", guard1ResetArray[11]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "leftRun", guard1ResetArray[12]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "ActualSpeed", guard1ResetArray[13]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "Act", guard1ResetArray[14]);       
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "facingLeft", guard1ResetArray[15]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "playerPos", guard1ResetArray[16]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "frameSpeed", guard1ResetArray[17]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "currentTime", guard1ResetArray[18]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "frameChangeCount", guard1ResetArray[19]);
            RuntimeServices.SetProperty(allGuards[0].gameObject.GetComponent(typeof(GuardScript)), "currentJump", guard1ResetArray[20]);   
            (allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).gameObject.transform.position = (Vector3)guard1ResetArray [21]; 
            (allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).thought.gameObject.renderer.enabled = false;
            (allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).enemySpoted = false;
            (allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).confusion = false;
   

            (allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).status = "still";
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "HP", guard2ResetArray[1]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "isOnGround", guard2ResetArray[2]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "rightWall", guard2ResetArray[3]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "leftWall", guard2ResetArray[4]);
            (allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).gotShot = false;
            (allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).distance_from_player = -1;
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "pyMovement", guard2ResetArray[7]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "nyMovement", guard2ResetArray[8]);   
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "section", guard2ResetArray[9]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "rightRun", guard2ResetArray[10]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "shoot", guard2ResetArray[11]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "leftRun", guard2ResetArray[12]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "ActualSpeed", guard2ResetArray[13]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "Act", guard2ResetArray[14]);       
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "facingLeft", guard2ResetArray[15]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "playerPos", guard2ResetArray[16]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "frameSpeed", guard2ResetArray[17]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "currentTime", guard2ResetArray[18]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "frameChangeCount", guard2ResetArray[19]);
            RuntimeServices.SetProperty(allGuards[1].gameObject.GetComponent(typeof(GuardScript)), "currentJump", guard2ResetArray[20]);   
            (allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).gameObject.transform.position = (Vector3)guard2ResetArray [21]; 
            (allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).thought.gameObject.renderer.enabled = false;
            (allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).enemySpoted = false;
            (allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).confusion = false;

            (allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).status = "still";
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "HP", guard3ResetArray[1]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "isOnGround", guard3ResetArray[2]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "rightWall", guard3ResetArray[3]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "leftWall", guard3ResetArray[4]);
            (allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).gotShot = false;
            (allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).distance_from_player = -1;
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "pyMovement", guard3ResetArray[7]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "nyMovement", guard3ResetArray[8]);   
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "section", guard3ResetArray[9]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "rightRun", guard3ResetArray[10]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "shoot", guard3ResetArray[11]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "leftRun", guard3ResetArray[12]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "ActualSpeed", guard3ResetArray[13]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "Act", guard3ResetArray[14]);       
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "facingLeft", guard3ResetArray[15]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "playerPos", guard3ResetArray[16]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "frameSpeed", guard3ResetArray[17]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "currentTime", guard3ResetArray[18]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "frameChangeCount", guard3ResetArray[19]);
            RuntimeServices.SetProperty(allGuards[2].gameObject.GetComponent(typeof(GuardScript)), "currentJump", guard3ResetArray[20]);   
            (allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).gameObject.transform.position = (Vector3)guard3ResetArray [21]; 

            (allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).thought.gameObject.renderer.enabled = false;
            (allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).enemySpoted = false;
            (allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).confusion = false;

            (bossTransform.gameObject.GetComponent(typeof(BossScript)) as BossScript).restart();

            platform1Array.clear();
            platform2Array.clear();
            platform3Array.clear();
            platform4Array.clear();
            platform5Array.clear();


            gear1Array.clear();
            gear2Array.clear();
          
            guard1Array.clear();
            guard2Array.clear();
            guard3Array.clear();

            door1Array.clear();
            bossArray.clear();
        }

        /// <summary>
        /// Same cleanup as killAllPlayers but leaves platforms, gears, guards, the boss and any
        /// pending snapshot untouched.
        /// </summary>
        public void killAllPlayersClone()
        {
            ((Transform)timeSphere1).renderer.enabled = false;

            timeTraveling = true;

            characterCreationTime = Time.time;


            foreach(System.Object playerObject in playerArray)
            {
              if((playerObject as UnityEngine.Object)!=null)
              {
                
                foreach(System.Object bullet in (((Component)playerObject).gameObject.GetComponent (typeof(CharacterScript)) as CharacterScript).bulletArray)
                {
                    if((bullet as UnityEngine.Object)!=null)
                    {
                        UnityEngine.Object.Destroy(((Component)bullet).gameObject);
                    }
                }
                UnityEngine.Object.Destroy(((Component)playerObject).gameObject);
              }
            }
            playerArray.clear();

        }
        
        /// <summary>
        /// Takes a snapshot for the next preCreateCharacter by pushing platform, gear, guard, door
        /// and boss values in a fixed order; preCreateCharacter reads by index, so both orders must
        /// stay in step. Pushes append, so if this runs twice with no restore or reset in between,
        /// the earlier snapshot stays at the indices that are read.
        /// </summary>
        public void recordEverything()
        {
            platform1Array.push((allPlatforms[0].gameObject.GetComponent(typeof(ElevatorScript)) as ElevatorScript).raise);
            platform1Array.push((allPlatforms[0].gameObject.GetComponent(typeof(ElevatorScript)) as ElevatorScript).up_);
            platform1Array.push((allPlatforms[0].gameObject.GetComponent(typeof(ElevatorScript)) as ElevatorScript).waitCount);

            platform2Array.push((allPlatforms[1].gameObject.GetComponent(typeof(GearElevatorScript)) as GearElevatorScript).lower);
            platform2Array.push((allPlatforms[1].gameObject.GetComponent(typeof(GearElevatorScript)) as GearElevatorScript).elevator);

            platform3Array.push((allPlatforms[2].gameObject.GetComponent(typeof(GearElevatorScript)) as GearElevatorScript).lower);
            platform3Array.push((allPlatforms[2].gameObject.GetComponent(typeof(GearElevatorScript)) as GearElevatorScript).elevator);

            platform4Array.push((allPlatforms[3].gameObject.GetComponent(typeof(GearElevatorScript)) as GearElevatorScript).lower);
            platform4Array.push((allPlatforms[3].gameObject.GetComponent(typeof(GearElevatorScript)) as GearElevatorScript).elevator);

            platform5Array.push((allPlatforms[4].gameObject.GetComponent(typeof(GearBridgeScript)) as GearBridgeScript).draw);
            platform5Array.push((allPlatforms[4].gameObject.GetComponent(typeof(GearBridgeScript)) as GearBridgeScript).elevator);
            // Index 2 of the bridge snapshot is its position, which preCreateCharacter writes
            // straight back to the Transform.
            platform5Array.push((allPlatforms[4].gameObject.GetComponent(typeof(GearBridgeScript)) as GearBridgeScript).transform.position);

            gear1Array.push((allGears[0].gameObject.GetComponent(typeof(GearScript)) as GearScript).shotCounter);
            gear1Array.push((allGears[0].gameObject.GetComponent(typeof(GearScript)) as GearScript).zRotation);

            
            gear2Array.push((allGears[1].gameObject.GetComponent(typeof(BigGearScript)) as BigGearScript).shotCounter);
            gear2Array.push((allGears[1].gameObject.GetComponent(typeof(BigGearScript)) as BigGearScript).zRotation);


            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).status);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).HP);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).isOnGround);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).rightWall);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).leftWall);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).gotShot);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).distance_from_player);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).pyMovement);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).nyMovement);   
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).section);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).rightRun);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).shoot);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).leftRun);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).ActualSpeed);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).Act);       
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).facingLeft);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).playerPos);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).frameSpeed);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).currentTime);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).frameChangeCount);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).currentJump);   
            // Guard position at index 21, then enemySpoted and confusion at 22 and 23, the two
            // entries the start capture in realStartFunction does not have.
            guard1Array.push(allGuards[0].gameObject.transform.position); 
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).enemySpoted);
            guard1Array.push((allGuards[0].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).confusion);

            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).status);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).HP);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).isOnGround);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).rightWall);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).leftWall);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).gotShot);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).distance_from_player);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).pyMovement);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).nyMovement);   
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).section);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).rightRun);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).shoot);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).leftRun);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).ActualSpeed);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).Act);       
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).facingLeft);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).playerPos);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).frameSpeed);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).currentTime);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).frameChangeCount);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).currentJump);   
            guard2Array.push(allGuards[1].gameObject.transform.position); 
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).enemySpoted);
            guard2Array.push((allGuards[1].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).confusion);

            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).status);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).HP);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).isOnGround);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).rightWall);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).leftWall);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).gotShot);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).distance_from_player);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).pyMovement);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).nyMovement);   
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).section);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).rightRun);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).shoot);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).leftRun);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).ActualSpeed);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).Act);       
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).facingLeft);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).playerPos);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).frameSpeed);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).currentTime);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).frameChangeCount);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).currentJump);   
            guard3Array.push(allGuards[2].gameObject.transform.position);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).enemySpoted);
            guard3Array.push((allGuards[2].gameObject.GetComponent(typeof(GuardScript)) as GuardScript).confusion);
            
            door1Array.push((allDoors[0].gameObject.GetComponent(typeof(FloorSwitch)) as FloorSwitch).doorLift);
            door1Array.push((allDoors[0].gameObject.GetComponent(typeof(FloorSwitch)) as FloorSwitch).doorOpen);

            bossArray.push((((bossTransform.gameObject.GetComponent(typeof(BossScript)) as BossScript).countDownNum)));
            bossArray.push(((((bossTransform.gameObject.GetComponent(typeof(BossScript)) as BossScript).bossCollision.gameObject.GetComponent(typeof(BossCollision)) as BossCollision).hit_)));
            bossArray.push(((bossTransform.gameObject.GetComponent(typeof(BossScript)) as BossScript).aborted));
            bossArray.push(((bossTransform.gameObject.GetComponent(typeof(BossScript)) as BossScript).countDownStarted));
            // Renderer state goes in as a bool, which preCreateCharacter casts back directly.
            bossArray.push((((bossTransform.gameObject.GetComponent(typeof(BossScript)) as BossScript).renderer).enabled));
            bossArray.push(((bossTransform.gameObject.GetComponent(typeof(BossScript)) as BossScript).timeCounter));

        }
        

        /// <summary>
        /// Advances the music chain by one clip when the source is at its start. For each section N
        /// from 1 to 6, state "N" or "Nend" repeats clip 2N+2 while sectionNumber is N and
        /// otherwise plays clip 2N+3 and moves to state N+1; state 7 plays clip 16 either way.
        /// </summary>
        public void playMusic()
        {
            // Cleared for the duration and set again at the end, so FixedUpdate keeps calling
            // after each clip.
            menuStarted = false;

            
            // Repeats FixedUpdate's test, so a call while a clip is already under way changes
            // nothing but menuStarted.
            if(audio.timeSamples < 10)
            {
                // First chained clip after the opening one: menu clip 1.
                if(sectionMusicStatus==String.Empty)
                {

                    audio.volume = 1;
                    currentMusicClip = sectionMusicList[1];
                    audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                    audio.Play();
                    sectionMusicStatus = "Menu";
                }
                else if(sectionMusicStatus == "Menu")
                {
                    // While sectionNumber is 0 the menu alternates clips 1 and 2; any other value
                    // moves on to clip 3 and state "1".
                    if(sectionNumber == 0)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[2];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "Menu2";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[3];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "1";
                    }
                }
                else if(sectionMusicStatus == "Menu2")
                {
                    if(sectionNumber == 0)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[1];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "Menu";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[3];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "1";
                    }
                }
                else if(sectionMusicStatus == "1")
                {
                    // Only one step is taken per clip, so the music catches up gradually: with
                    // state "1" and sectionNumber 5 this plays clip 5 and sets "2", the next clip
                    // end plays clip 7 and sets "3", and so on until the state reaches "5".
                    if(sectionNumber == 1)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[4];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "1end";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[5];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "2";
                    }
                }
                else if(sectionMusicStatus == "1end")
                {
                    if(sectionNumber == 1)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[4];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "1end";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[5];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "2";
                    }
                }
                else if(sectionMusicStatus == "2")
                {
                    // State "2" with sectionNumber 2 plays clip 6 and sets "2end", which repeats
                    // clip 6 at each clip end until sectionNumber changes.
                    if(sectionNumber == 2)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[6];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "2end";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[7];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "3";
                    }
                }
                else if(sectionMusicStatus == "2end")
                {
                    if(sectionNumber == 2)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[6];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "2end";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[7];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "3";
                    }
                }
                else if(sectionMusicStatus == "3")
                {
                    if(sectionNumber == 3)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[8];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "3end";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[9];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "4";
                    }
                }
                else if(sectionMusicStatus == "3end")
                {
                    if(sectionNumber == 3)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[8];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "3end";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[9];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "4";
                    }
                }
                else if(sectionMusicStatus == "4")
                {
                    if(sectionNumber == 4)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[10];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "4end";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[11];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "5";
                    }
                }
                else if(sectionMusicStatus == "4end")
                {
                    if(sectionNumber == 4)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[10];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "4end";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[11];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "5";
                    }
                }
                else if(sectionMusicStatus == "5")
                {
                    if(sectionNumber == 5)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[12];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "5end";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip =sectionMusicList[13];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "6";
                    }
                }
                else if(sectionMusicStatus == "5end")
                {
                    if(sectionNumber == 5)
                    {
                        audio.volume = 1;
                        currentMusicClip =sectionMusicList[12];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "5end";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[13];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "6";
                    }
                }
                else if(sectionMusicStatus == "6")
                {
                    if(sectionNumber == 6)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[14];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "6end";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[15];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "7";
                    }
                }
                else if(sectionMusicStatus == "6end")
                {
                    if(sectionNumber == 6)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[14];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "6end";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[15];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "7";
                    }
                }
                else if(sectionMusicStatus == "7")
                {
                    // Both branches play clip 16 and set "7end", so from here the last clip loops
                    // whatever the section.
                    if(sectionNumber == 7)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[16];
                        audio.clip = (AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "7end";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[16];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "7end";
                    }
                }
                else if(sectionMusicStatus == "7end")
                {
                    if(sectionNumber == 7)
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[16];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus = "7end";
                    }
                    else
                    {
                        audio.volume = 1;
                        currentMusicClip = sectionMusicList[16];
                        audio.clip =(AudioClip)RuntimeServices.Coerce(currentMusicClip,typeof(AudioClip));
                        audio.Play();
                        sectionMusicStatus= "7end";
                    }
                }
            }
            menuStarted = true;
        }
}
