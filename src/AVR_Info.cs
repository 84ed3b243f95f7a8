/*
 * Drives a scripted walkthrough inside one Unity scene by switching GameObjects, CanvasGroup
 * panels, animation clips and audio clips from public methods that have no callers in this class.
 * Start puts everything into the menu state. ImmersiveAudio, Configurator, WirelessSpeakers,
 * EasyScene and HowDoILook each enter a tour from the menu, next or yes/no handlers move it
 * forward, and a closing method restores the menu. The tours share the room, speaker, wire and
 * wifi objects, so entries and exits set the objects they use explicitly instead of relying on
 * what the last tour left. Delayed changes run in coroutines and invokes started by method name,
 * and the last methods load other scenes or quit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds inspector references to every object the walkthrough toggles. The fields are public and
/// assigned in the scene, so a field left unassigned makes any method that touches it throw when
/// that method runs.
/// </summary>
public class AVR_Info : MonoBehaviour
{
    /// <summary>
    /// Menu panel. Like the IANext and EasyNext groups, it is shown by setting alpha 1 with
    /// blocksRaycasts true and hidden by setting alpha 0 with blocksRaycasts false, so a hidden
    /// panel neither draws nor catches clicks.
    /// </summary>
    public CanvasGroup Topic;
    /// <summary>
    /// Only the alpha of Tip and Tip2 is changed, by the timed blink set up in Start. Their raycast
    /// blocking is never touched here.
    /// </summary>
    public CanvasGroup Tip;
    public CanvasGroup Tip2;

    /// <summary>
    /// TipsObj is shown while a tour runs and SingleTip while the menu shows. Each entry and exit
    /// swaps the pair.
    /// </summary>
    public GameObject TipsObj;
    public GameObject SingleTip;
    /// <summary>
    /// Menu icons. IconsShrink plays when a tour is entered and IconsGrow when it is left.
    /// </summary>
    public GameObject Icons;

    /// <summary>
    /// Room backdrop. LivingRoomAnim plays forward on entry and backward on exit.
    /// </summary>
    public GameObject VirtualRoom;

    public GameObject ImmerseScene;
    public GameObject WirelessScene;
    public GameObject EaseScene;
    public GameObject ConfigScene;

    public GameObject Soundbar;

    public GameObject Sub;
    public GameObject SubWaves;

    public GameObject SideSpeakers;
    public GameObject SideWaves;

    public GameObject CentreSpeaker;
    public GameObject CentreWaves;

    public GameObject RearSpeakers;
    public GameObject RearWaves;

    public GameObject AVR;

    public GameObject TVScreen;
    public GameObject GuitarScreen;

    /// <summary>
    /// Panels for the four immersive steps. Each IANext method hides its own panel and shows the
    /// next one.
    /// </summary>
    public CanvasGroup IANext_1;
    public CanvasGroup IANext_2;
    public CanvasGroup IANext_3;
    public CanvasGroup IANext_4;

    /// <summary>
    /// Configurator steps. Each step carries the AudioSource that plays when the step is shown.
    /// Step2_5 and Step4_5 are reached after a yes on Step2 and Step4, and they offer the wired and
    /// wireless choices.
    /// </summary>
    public GameObject Step1;
    public GameObject Back1;

    public GameObject Step2;

    public GameObject Step2_5;
    /// <summary>
    /// Each path into Step3 shows one of these two back buttons, and BackToCentre chooses between
    /// them when it returns to Step3.
    /// </summary>
    public GameObject BackTo2Button;
    public GameObject BackTo2_5Button;

    public GameObject Step3;

    public GameObject Step4;
    public GameObject BackTo4Button;
    public GameObject Step4_5;
    public GameObject BackTo4_5Button;

    public GameObject Step5;
    public GameObject BackTo5Button;

    public GameObject ScreenshotThis;
    public GameObject AmpButton;

    public GameObject SubWires;

    public GameObject RearWires;
    public GameObject HEOS1;
    public GameObject HEOS3;
    public GameObject HEOS5;
    public GameObject HEOS7;
    public GameObject HEOSAMP;
    public GameObject MenuButton;
    public GameObject GenericRear;
    public GameObject GenericSub;

    /// <summary>
    /// Wifi icons are shown when a wireless choice is made, and WifiOff hides all three three
    /// seconds later.
    /// </summary>
    public GameObject SubWifi;
    public GameObject HEOSWifi;
    public GameObject AMPWifi;

    /// <summary>
    /// Step5 selection state: the chosen model's button is grey, the others are white, and only the
    /// chosen model's tick shows. Every Step5 method rewrites all five colours and ticks, so a new
    /// model has to be added to each of them.
    /// </summary>
    public Image HEOS1Button;
    public Image HEOS3Button;
    public Image HEOS5Button;
    public Image HEOS7Button;
    public Image HEOSAMPButton;

    public GameObject HEOS1Tick;
    public GameObject HEOS3Tick;
    public GameObject HEOS5Tick;
    public GameObject HEOS7Tick;
    public GameObject HEOSAMPTick;

    public GameObject HowDoILookScene;
    public GameObject FlyerAVR;

    /// <summary>
    /// Home shows inside a tour and at configurator steps that are not final. LandHome shows on the
    /// menu.
    /// </summary>
    public GameObject Home;

    //WIRELESS SCENE
    public GameObject WirelessNext1;
    public GameObject WirelessNext2;
    public GameObject WirelessNext3;
    public GameObject WirelessNext4;
    /// <summary>
    /// WirelessWaves and SubWifiWireless belong only to the WirelessSpeakers tour. The configurator
    /// uses SubWifi for the same purpose.
    /// </summary>
    public GameObject WirelessWaves;
    public GameObject SubWifiWireless;

    //EASY
    public GameObject HEOSRemote;
    public GameObject GenericRemote;
    public GameObject Cloud;
    public GameObject IRSignal;
    public GameObject Volume;
    public GameObject TV;

    /// <summary>
    /// Panels for the three EasyScene steps, shown and hidden with the alpha and raycast pairing.
    /// </summary>
    public CanvasGroup EasyNext1;
    public CanvasGroup EasyNext2;
    public CanvasGroup EasyNext3;

    /// <summary>
    /// MoveBack is destroyed three seconds after Start, and no other code in this class refers to
    /// it.
    /// </summary>
    public GameObject MoveBack; //2.5
    public GameObject LandHome; //2.5

    // Use this for initialization
    void Start()
    {
        // Sets the menu state: menu chrome on, room and every tour root off, all step panels
        // hidden, and the configurator preset to Step1.
        SingleTip.SetActive(true);
        TipsObj.SetActive(false);

        LandHome.SetActive(true);
        MoveBack.SetActive(true);
        // This coroutine, and the invokes below, are started by method name. The string must match
        // the method exactly, or nothing runs.
        StartCoroutine("MoveBackOff");
        Home.SetActive(false);

        // Both invokes repeat every 10 s, offset by 5 s, and each hidden tip comes back 5 s later.
        // Tip2 is hidden from 0 to 5 s and visible from 5 to 10 s. Tip is visible from 0 to 5 s
        // and hidden from 5 to 10 s. So the two tips alternate.
        InvokeRepeating("TipsOff", 5, 10);
        InvokeRepeating("Tips2Off", 0, 10);

        Topic.alpha = 1;
        Topic.blocksRaycasts = true;

        VirtualRoom.SetActive(false);
        ImmerseScene.SetActive(false);
        WirelessScene.SetActive(false);
        EaseScene.SetActive(false);
        ConfigScene.SetActive(false);

        // All four immersive panels start hidden. ImmersiveAudio reveals only the first.
        IANext_1.alpha = 0;
        IANext_1.blocksRaycasts = false;
        IANext_2.alpha = 0;
        IANext_2.blocksRaycasts = false;
        IANext_3.alpha = 0;
        IANext_3.blocksRaycasts = false;
        IANext_4.alpha = 0;
        IANext_4.blocksRaycasts = false;

        SideSpeakers.SetActive(false);
        SideWaves.SetActive(false);

        Sub.SetActive(false);
        SubWaves.SetActive(false);

        CentreSpeaker.SetActive(false);
        CentreWaves.SetActive(false);

        RearWaves.SetActive(false);
        RearSpeakers.SetActive(false);

        TVScreen.SetActive(false);

        // If the AVR's clip is already playing at start, the AVR stays visible and AVROFF hides it
        // after ten seconds. Otherwise the AVR is hidden at once.
        if (AVR.GetComponent<Animation>().isPlaying)
        {
            AVR.SetActive(true);
            StartCoroutine("AVROFF");
        }

        else
        {
            AVR.SetActive(false);
        }
        

        // The AVR audio is stopped in both cases, so it only sounds after IANext1 plays it.
        AVR.GetComponent<AudioSource>().Stop();

        RearWires.SetActive(false);
        SubWires.SetActive(false);

        HEOSAMP.SetActive(false);
        GenericSub.SetActive(false);
        GenericRear.SetActive(false);

        // Only Step1 starts on, which matches the step Configurator opens with.
        Step1.SetActive(true);
        Step2.SetActive(false);
        Step2_5.SetActive(false);
        Step3.SetActive(false);
        Step4.SetActive(false);
        Step4_5.SetActive(false);
        Step5.SetActive(false);

        BackTo2Button.SetActive(false);
        BackTo2_5Button.SetActive(false);

        // HEOS1 is not switched here, so it keeps the state saved in the scene. HEOS3, HEOS5 and
        // HEOS7 start hidden.
        HEOS3.SetActive(false);
        HEOS5.SetActive(false);
        HEOS7.SetActive(false);

        HowDoILookScene.SetActive(false);

        //WIRELESS SCENE OFF
        WirelessNext1.SetActive(false);
        WirelessNext2.SetActive(false);
        WirelessNext3.SetActive(false);
        WirelessNext4.SetActive(false);

        EasyNext1.alpha = 0;
        EasyNext1.blocksRaycasts = false;
        EasyNext2.alpha = 0;
        EasyNext2.blocksRaycasts = false;
        EasyNext3.alpha = 0;
        EasyNext3.blocksRaycasts = false;
    }

    /// <summary>
    /// Started only from Start, when the AVR clip was already playing. It hides the AVR ten seconds
    /// later.
    /// </summary>
    IEnumerator AVROFF()
    {
        yield return new WaitForSeconds(10);
        AVR.SetActive(false);
    }

    /// <summary>
    /// Removes MoveBack three seconds after Start. Start is the only other place that uses it.
    /// </summary>
    IEnumerator MoveBackOff()
    {
        yield return new WaitForSeconds(3);
        Destroy(MoveBack);
    }

    /// <summary>
    /// Invoked at 0, 10, 20 s and so on. It hides Tip2 at once and schedules Tips2On to show it
    /// again after 5 s.
    /// </summary>
    void Tips2Off()
    {
        Tip2.alpha = 0;
        StartCoroutine("Tips2On");
    }

    IEnumerator Tips2On()
    {
        yield return new WaitForSeconds(5);
        Tip2.alpha = 1;
    }

    /// <summary>
    /// Invoked at 5, 15, 25 s and so on. It works like Tips2Off but for Tip.
    /// </summary>
    void TipsOff()
    {
        Tip.alpha = 0;
        StartCoroutine("TipsOn");
    }

    IEnumerator TipsOn()
    {
        yield return new WaitForSeconds(5);
        Tip.alpha = 1;
    }

    ///////////////IMMERSIVE//////////////

    public void ImmersiveAudio()
    {
        // Enters the immersive tour. Menu chrome is swapped for tour chrome, the room plays
        // forward, and IANext_1 is shown. The speed is reset to 1 because the exit methods leave
        // LivingRoomAnim at -1.
        SingleTip.SetActive(false);
        TipsObj.SetActive(true);

        LandHome.SetActive(false);
        Home.SetActive(true);

        FlyerAVR.SetActive(false);

        VirtualRoom.SetActive(true);
        VirtualRoom.GetComponent<Animation>()["LivingRoomAnim"].speed = 1;
        VirtualRoom.GetComponent<Animation>().Play();
        Topic.alpha = 0;
        Topic.blocksRaycasts = false;

        Icons.GetComponent<Animation>().Play("IconsShrink");

        ImmerseScene.SetActive(true);

        Soundbar.SetActive(true);
        IANext_1.alpha = 1;
        IANext_1.blocksRaycasts = true;

        

        // This is the first of four clips in the tour. Each next step stops the current clip
        // before it starts its own, so only one clip plays at a time.
        ImmerseScene.GetComponent<AudioSource>().Play();


    }

    /// <summary>
    /// Second immersive step. The AVR appears and animates, the soundbar plays SoundbarAnim, and
    /// the side speakers follow two seconds later through SideSpeakersOn. Audio moves from the
    /// scene clip to the AVR's clip.
    /// </summary>
    public void IANext1()
    {
        AVR.SetActive(true);
        AVR.GetComponent<Animation>().Play();

        Soundbar.GetComponent<Animation>().Play("SoundbarAnim");

        StartCoroutine("SideSpeakersOn");

        IANext_1.alpha = 0;
        IANext_1.blocksRaycasts = false;
        IANext_2.alpha = 1;
        IANext_2.blocksRaycasts = true;

        ImmerseScene.GetComponent<AudioSource>().Stop();
        AVR.GetComponent<AudioSource>().Play();


    }

    IEnumerator SideSpeakersOn()
    {
        yield return new WaitForSeconds(2);
        SideSpeakers.SetActive(true);
        SideWaves.SetActive(true);
    }

    /// <summary>
    /// Third step. The soundbar plays SoundbarReturn and is switched off 0.05 s later, while the
    /// sub, centre and rear speakers appear with their waves. Audio moves from the AVR to
    /// CentreWaves.
    /// </summary>
    public void IANext2()
    {
        Soundbar.GetComponent<Animation>().Play("SoundbarReturn");

        StartCoroutine("SoundbarOff");

        Sub.SetActive(true);
        Sub.GetComponent<Animation>().Play("SubToSide");
        SubWaves.SetActive(true);

        CentreSpeaker.SetActive(true);
        CentreWaves.SetActive(true);

        RearSpeakers.SetActive(true);
        RearWaves.SetActive(true);

        IANext_2.alpha = 0;
        IANext_2.blocksRaycasts = false;
        IANext_3.alpha = 1;
        IANext_3.blocksRaycasts = true;

        AVR.GetComponent<AudioSource>().Stop();
        CentreWaves.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Because the soundbar is deactivated 0.05 s after IANext2 starts SoundbarReturn, only the
    /// first instant of that clip is seen.
    /// </summary>
    IEnumerator SoundbarOff()
    {
        yield return new WaitForSeconds(0.05f);
        Soundbar.SetActive(false);
    }

    /// <summary>
    /// Fourth step. The guitar screen is replaced by the animated TV screen, and audio moves from
    /// CentreWaves to the TV screen.
    /// </summary>
    public void IANext3()
    {
        GuitarScreen.SetActive(false);
        TVScreen.SetActive(true);
        TVScreen.GetComponent<Animation>().Play();

        IANext_3.alpha = 0;
        IANext_3.blocksRaycasts = false;
        IANext_4.alpha = 1;
        IANext_4.blocksRaycasts = true;

        CentreWaves.GetComponent<AudioSource>().Stop();
        TVScreen.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Leaves the immersive tour. Every object the tour turned on is hidden, the menu panel and
    /// icons come back, and FlyerAVR reappears one second later through AVR_ON.
    /// </summary>
    public void IANext4()
    {
        // This plays the clip backwards from its end. For example, with a 3 s clip, a speed of -1
        // and a time of 3 run the clip from 3 s down to 0 s, which undoes the entry animation.
        VirtualRoom.GetComponent<Animation>()["LivingRoomAnim"].speed = -1;
        VirtualRoom.GetComponent<Animation>()["LivingRoomAnim"].time = VirtualRoom.GetComponent<Animation>()["LivingRoomAnim"].length;
        VirtualRoom.GetComponent<Animation>().Play();

        Icons.GetComponent<Animation>().Play("IconsGrow");

        SideSpeakers.SetActive(false);
        SideWaves.SetActive(false);

        Sub.SetActive(false);
        SubWaves.SetActive(false);

        CentreSpeaker.SetActive(false);
        CentreWaves.SetActive(false);

        RearSpeakers.SetActive(false);
        RearWaves.SetActive(false);

        ImmerseScene.SetActive(false);

        TVScreen.SetActive(false);

        AVR.SetActive(false);

        IANext_4.alpha = 0;
        IANext_4.blocksRaycasts = false;
        Topic.alpha = 1;
        Topic.blocksRaycasts = true;

        // Restoring the guitar screen here means the next ImmersiveAudio opens with the guitar
        // screen again, not the TV screen.
        GuitarScreen.SetActive(true);

        TVScreen.GetComponent<AudioSource>().Stop();

        StartCoroutine("AVR_ON");


        Home.SetActive(false);
        LandHome.SetActive(true);

        SingleTip.SetActive(true);
        TipsObj.SetActive(false);
    }

    /////////CONFIGURATOR //////////

    public void Configurator()
    {
        // Enters the configurator. It runs Step1 speakers → Step2 sub → Step2_5 wired or wireless
        // sub → Step3 centre → Step4 surround → Step4_5 wired or wireless rears → Step5 model
        // choice. A "no", a wired rear choice or Finish ends the flow, and a Back method leads to
        // each step.
        SingleTip.SetActive(false);
        TipsObj.SetActive(true);

        LandHome.SetActive(false);
        Home.SetActive(true);

        FlyerAVR.SetActive(false);

        // The sub is sent to the couch position here and again when SubWireless shows it, as a
        // clip does not play on a hidden object. The immersive scene moves it to the side with
        // SubToSide instead.
        Sub.GetComponent<Animation>().Play("SubToCouch");
        // Clears state an earlier run may have left: wifi icons, end-of-flow buttons and back
        // buttons.
        HEOSWifi.SetActive(false);
        SubWifi.SetActive(false);
        MenuButton.SetActive(false);
        ScreenshotThis.SetActive(false);
        BackTo5Button.SetActive(false);

        VirtualRoom.SetActive(true);
        VirtualRoom.GetComponent<Animation>()["LivingRoomAnim"].speed = 1;
        VirtualRoom.GetComponent<Animation>().Play();
        ConfigScene.SetActive(true);
        Topic.alpha = 0;
        Topic.blocksRaycasts = false;

        Icons.GetComponent<Animation>().Play("IconsShrink");

        Step1.SetActive(true);

        AVR.SetActive(true);
        AVR.GetComponent<Animation>().Play();

        // The side speakers are part of the room from Step1 onward. Only the sub, centre and rear
        // pieces depend on the answers.
        SideSpeakers.SetActive(true);

        GenericSub.SetActive(false);
        GenericRear.SetActive(false);

        BackTo4Button.SetActive(false);

        Back1.SetActive(false);

        BackTo4Button.SetActive(false);
        BackTo4_5Button.SetActive(false);

        Step1.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// A yes on Step1 moves to Step2. Back1 lets the user return to Step1.
    /// </summary>
    public void SpeakersYes()
    {
        Step1.SetActive(false);
        Step2.SetActive(true);

        Back1.SetActive(true);

        Step2.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// A no on Step1 ends the flow. Step1 is hidden and no other step is shown, and ScreenshotThis
    /// and MenuButton replace Home. The same ending pattern is used by SurroundNo, SurroundWired
    /// and Finish.
    /// </summary>
    public void SpeakersNo()
    {
        Step1.SetActive(false);
        ScreenshotThis.SetActive(true);
        MenuButton.SetActive(true);
        Home.SetActive(false);
    }

    /// <summary>
    /// Returns to Step1 from Step2 or from the SpeakersNo ending. It hides the ending buttons and
    /// shows Home again.
    /// </summary>
    public void BackToSpeakers()
    {
        Step1.SetActive(true);
        Step2.SetActive(false);

        Back1.SetActive(false);

        MenuButton.SetActive(false);
        ScreenshotThis.SetActive(false);

        Step1.GetComponent<AudioSource>().Play();
        Home.SetActive(true);
    }

    /// <summary>
    /// GenericSub is turned on here and stays on through the wired path into Step3. SubWireless
    /// hides it and shows Sub instead. BackToCentre uses these two objects to tell which path was
    /// taken.
    /// </summary>
    public void SubYes()
    {
        Step2.SetActive(false);
        GenericSub.SetActive(true);

        Step2_5.SetActive(true);

        SubWires.SetActive(true);
        // The reset clip is replayed whenever the wires are shown, so they start from that clip's
        // pose whether or not SubWiresAnim ran before.
        SubWires.GetComponent<Animation>().Play("SubWiresReset");

        Back1.SetActive(false);

        Step2_5.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// With no sub, the flow goes straight to Step3 with BackTo2Button shown. Neither Sub nor
    /// GenericSub is active on this path.
    /// </summary>
    public void Sub2No()
    {
        Step2.SetActive(false);
        Step3.SetActive(true);

        Back1.SetActive(false);
        BackTo2Button.SetActive(true);

        Step3.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Goes back from Step3 to Step2_5. It removes any wireless sub and its icon and restores the
    /// generic sub with reset wires, so both sub paths return to the same Step2_5 state.
    /// </summary>
    public void BackToSubOptions()
    {
        Step2_5.SetActive(true);
       
        Sub.SetActive(false);
        SubWifi.SetActive(false);

        GenericSub.SetActive(true);
       
        Step3.SetActive(false);

        SubWires.SetActive(true);
        SubWires.GetComponent<Animation>().Play("SubWiresReset");

        BackTo2_5Button.SetActive(false);

        Step2_5.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Goes back to Step2 from Step2_5, or from Step3 on the no-sub path, and clears every sub
    /// object and both sub wire states.
    /// </summary>
    public void BackToSub()
    {
        Step2.SetActive(true);
        Step2_5.SetActive(false);

        Sub.SetActive(false);
        SubWifi.SetActive(false);

        GenericSub.SetActive(false);

        Step3.SetActive(false);

        SubWires.SetActive(false);

        Back1.SetActive(true);
        BackTo2Button.SetActive(false);

        Step2.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// GenericSub and SubWires, shown by SubYes, stay on as the wired sub.
    /// </summary>
    public void SubWired()
    {
        Step2_5.SetActive(false);
        Step3.SetActive(true);
        BackTo2_5Button.SetActive(true);

        Step3.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// The wireless sub replaces the generic one. SubWiresAnim plays on the wires, and the SubWifi
    /// icon is hidden three seconds later by WifiOff.
    /// </summary>
    public void SubWireless()
    {
        Step2_5.SetActive(false);

        Sub.SetActive(true);
        Sub.GetComponent<Animation>().Play("SubToCouch");
        SubWifi.SetActive(true);
        GenericSub.SetActive(false);
        SubWires.GetComponent<Animation>().Play("SubWiresAnim");

        Step3.SetActive(true);
        StartCoroutine("WifiOff");

        BackTo2_5Button.SetActive(true);

        Step3.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// CentreYes and CentreNo differ only in showing CentreSpeaker. Both clear the two Step3 back
    /// buttons, because Step4 is left through its own methods.
    /// </summary>
    public void CentreYes()
    {
        CentreSpeaker.SetActive(true);

        Step3.SetActive(false);
        Step4.SetActive(true);
        BackTo2Button.SetActive(false);
        BackTo2_5Button.SetActive(false);

        Step4.GetComponent<AudioSource>().Play();
    }

    public void CentreNo()
    {
        Step3.SetActive(false);
        Step4.SetActive(true);
        BackTo2Button.SetActive(false);
        BackTo2_5Button.SetActive(false);

        Step4.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Returns to Step3 and picks its back button from the sub state. After SubWired, GenericSub is
    /// active, so BackTo2_5Button shows and BackTo2Button hides. After Sub2No, neither object is
    /// active, so BackTo2Button shows.
    /// </summary>
    public void BackToCentre()
    {
        Step3.SetActive(true);
        Step4.SetActive(false);

        CentreSpeaker.SetActive(false);
        BackTo2Button.SetActive(!Sub.activeSelf && !GenericSub.activeSelf);
        BackTo2_5Button.SetActive(Sub.activeSelf || GenericSub.activeSelf);

        Step3.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// The rear speakers start as the generic unit with reset wires. HEOS1 stays hidden until the
    /// wireless path selects it.
    /// </summary>
    public void SurroundYes()
    {
        RearSpeakers.SetActive(true);
        HEOS1.SetActive(false);
        GenericRear.SetActive(true);

        RearWires.SetActive(true);

        Step4.SetActive(false);
        Step4_5.SetActive(true);
        BackTo4Button.SetActive(true);

        RearWires.GetComponent<Animation>().Play("RearWiresReset");

        Step4_5.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// A no on Step4 ends the flow through the same ending pattern as SpeakersNo.
    /// </summary>
    public void SurroundNo()
    {
        Step4.SetActive(false);

        ScreenshotThis.SetActive(true);
        MenuButton.SetActive(true);
        Home.SetActive(false);
    }

    /// <summary>
    /// Returns to Step4 from Step4_5, Step5 or a surround ending. It clears every rear unit, the
    /// rear wires, the rear wifi icon and the ending buttons.
    /// </summary>
    public void BackToSurround()
    {
        Step4.SetActive(true);
        Step4_5.SetActive(false);
        Step5.SetActive(false);

        HEOS1.SetActive(false);
        HEOS3.SetActive(false);
        HEOS5.SetActive(false);
        HEOS7.SetActive(false);
        GenericRear.SetActive(false);
        HEOSAMP.SetActive(false);

        RearSpeakers.SetActive(false);
        RearWires.SetActive(false);

        HEOSWifi.SetActive(false);

        BackTo4Button.SetActive(false);

        ScreenshotThis.SetActive(false);
        MenuButton.SetActive(false);

        BackTo4Button.SetActive(false);
        BackTo4_5Button.SetActive(false);

        Step4.GetComponent<AudioSource>().Play();
        Home.SetActive(true);
    }

    /// <summary>
    /// Wired rears end the flow. RearWires is left on and Step4_5 is hidden without showing another
    /// step.
    /// </summary>
    public void SurroundWired()
    {
        ScreenshotThis.SetActive(true);

        MenuButton.SetActive(true);

        RearWires.SetActive(true);

        Step4_5.SetActive(false);
        BackTo4Button.SetActive(false);
        Home.SetActive(false);
    }

    /// <summary>
    /// Wireless rears open Step5 with HEOS1 preselected. The colours, ticks and wifi icon are set
    /// the same way as in Step5_HEOS1.
    /// </summary>
    public void SurroundWireless()
    {
        // The clip named RearWavesAnim is played on the RearWires object, here and in Wireless1.
        RearWires.GetComponent<Animation>().Play("RearWavesAnim");

        Step4_5.SetActive(false);
        Step5.SetActive(true);
        HEOS1.SetActive(true);
        HEOSWifi.SetActive(true);
        BackTo4_5Button.SetActive(true);
        BackTo4Button.SetActive(false);
        GenericRear.SetActive(false);

        HEOS1Button.color = Color.grey;
        HEOS3Button.color = Color.white;
        HEOS5Button.color = Color.white;
        HEOS7Button.color = Color.white;
        HEOSAMPButton.color = Color.white;

        HEOS1Tick.SetActive(true);
        HEOS3Tick.SetActive(false);
        HEOS5Tick.SetActive(false);
        HEOS7Tick.SetActive(false);
        HEOSAMPTick.SetActive(false);

        StartCoroutine("WifiOff");

        Step5.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Goes back from Step5 to Step4_5 and restores the generic rears with reset wires, the state
    /// that SurroundYes leaves.
    /// </summary>
    public void BackToSurroundOption()
    {
        Step4_5.SetActive(true);
        Step5.SetActive(false);

        HEOS1.SetActive(false);
        HEOS3.SetActive(false);
        HEOS5.SetActive(false);
        HEOS7.SetActive(false);
        GenericRear.SetActive(true);
        HEOSAMP.SetActive(false);

        RearSpeakers.SetActive(true);
        RearWires.SetActive(true);
        RearWires.GetComponent<Animation>().Play("RearWiresReset");

        HEOSWifi.SetActive(false);

        ScreenshotThis.SetActive(false);
        MenuButton.SetActive(false);

        BackTo4_5Button.SetActive(false);

        Step4_5.GetComponent<AudioSource>().Play();
        Home.SetActive(true);
    }

    /// <summary>
    /// Every Step5_ model method shows its own model, hides the other rear units, shows a wifi icon
    /// for three seconds through WifiOff, and rewrites the button colours and ticks. Each one also
    /// hides BackTo4_5Button.
    /// </summary>
    public void Step5_HEOS1()
    {
        BackTo4_5Button.SetActive(false);
        HEOS1Button.color = Color.grey;
        HEOS3Button.color = Color.white;
        HEOS5Button.color = Color.white;
        HEOS7Button.color = Color.white;
        HEOSAMPButton.color = Color.white;

        HEOS1Tick.SetActive(true);
        HEOS3Tick.SetActive(false);
        HEOS5Tick.SetActive(false);
        HEOS7Tick.SetActive(false);
        HEOSAMPTick.SetActive(false);

        HEOS1.SetActive(true);
        HEOS3.SetActive(false);
        HEOS5.SetActive(false);
        HEOS7.SetActive(false);
        GenericRear.SetActive(false);
        HEOSAMP.SetActive(false);
        HEOSWifi.SetActive(true);

        StartCoroutine("WifiOff");
    }

    public void Step5_HEOS3()
    {
        BackTo4_5Button.SetActive(false);
        HEOS1.SetActive(false);
        HEOS3.SetActive(true);
        HEOS5.SetActive(false);
        HEOS7.SetActive(false);
        GenericRear.SetActive(false);
        HEOSAMP.SetActive(false);
        HEOSWifi.SetActive(true);

        StartCoroutine("WifiOff");

        HEOS1Tick.SetActive(false);
        HEOS3Tick.SetActive(true);
        HEOS5Tick.SetActive(false);
        HEOS7Tick.SetActive(false);
        HEOSAMPTick.SetActive(false);

        HEOS3Button.color = Color.grey;
        HEOS1Button.color = Color.white;
        HEOS5Button.color = Color.white;
        HEOS7Button.color = Color.white;
        HEOSAMPButton.color = Color.white;
    }

    public void Step5_HEOS5()
    {
        BackTo4_5Button.SetActive(false);
        HEOS1.SetActive(false);
        HEOS3.SetActive(false);
        HEOS5.SetActive(true);
        HEOS7.SetActive(false);
        GenericRear.SetActive(false);
        HEOSAMP.SetActive(false);
        HEOSWifi.SetActive(true);

        StartCoroutine("WifiOff");

        HEOS1Tick.SetActive(false);
        HEOS3Tick.SetActive(false);
        HEOS5Tick.SetActive(true);
        HEOS7Tick.SetActive(false);
        HEOSAMPTick.SetActive(false);

        HEOS5Button.color = Color.grey;
        HEOS1Button.color = Color.white;
        HEOS3Button.color = Color.white;
        HEOS7Button.color = Color.white;
        HEOSAMPButton.color = Color.white;
    }

    public void Step5_HEOS7()
    {
        BackTo4_5Button.SetActive(false);
        HEOS1.SetActive(false);
        HEOS3.SetActive(false);
        HEOS5.SetActive(false);
        HEOS7.SetActive(true);
        GenericRear.SetActive(false);
        HEOSAMP.SetActive(false);
        HEOSWifi.SetActive(true);

        StartCoroutine("WifiOff");

        HEOS1Tick.SetActive(false);
        HEOS3Tick.SetActive(false);
        HEOS5Tick.SetActive(false);
        HEOS7Tick.SetActive(true);
        HEOSAMPTick.SetActive(false);

        HEOS7Button.color = Color.grey;
        HEOS1Button.color = Color.white;
        HEOS3Button.color = Color.white;
        HEOS5Button.color = Color.white;
        HEOSAMPButton.color = Color.white;
    }

    /// <summary>
    /// The amplifier choice differs from the others: GenericRear stays on beside HEOSAMP, and
    /// AMPWifi is shown instead of HEOSWifi.
    /// </summary>
    public void Step5_HEOSAMP()
    {
        BackTo4_5Button.SetActive(false);
        GenericRear.SetActive(true);
        HEOSAMP.SetActive(true);
        HEOS1.SetActive(false);
        HEOS3.SetActive(false);
        HEOS5.SetActive(false);
        HEOS7.SetActive(false);
        HEOSWifi.SetActive(false);
        AMPWifi.SetActive(true);

        StartCoroutine("WifiOff");

        HEOS1Tick.SetActive(false);
        HEOS3Tick.SetActive(false);
        HEOS5Tick.SetActive(false);
        HEOS7Tick.SetActive(false);
        HEOSAMPTick.SetActive(true);

        HEOSAMPButton.color = Color.grey;
        HEOS1Button.color = Color.white;
        HEOS3Button.color = Color.white;
        HEOS5Button.color = Color.white;
        HEOS7Button.color = Color.white;
    }

    /// <summary>
    /// Returns to Step5 from the Finish ending. HEOS1 is reselected each time, whichever model was
    /// chosen before, and RearWires is hidden.
    /// </summary>
    public void BackTo5()
    {
        Step5.SetActive(true);
        BackTo5Button.SetActive(false);

        GenericRear.SetActive(false);
        HEOS1.SetActive(true);
        HEOS3.SetActive(false);
        HEOS5.SetActive(false);
        HEOS7.SetActive(false);
        RearSpeakers.SetActive(true);
        ScreenshotThis.SetActive(false);
        RearWires.SetActive(false);
        HEOSAMP.SetActive(false);
        MenuButton.SetActive(false);
        HEOSWifi.SetActive(false);

        HEOS1Button.color = Color.grey;
        HEOS3Button.color = Color.white;
        HEOS5Button.color = Color.white;
        HEOS7Button.color = Color.white;
        HEOSAMPButton.color = Color.white;

        HEOS1Tick.SetActive(true);
        HEOS3Tick.SetActive(false);
        HEOS5Tick.SetActive(false);
        HEOS7Tick.SetActive(false);
        HEOSAMPTick.SetActive(false);

        Step5.GetComponent<AudioSource>().Play();
        Home.SetActive(true);

    }

    /// <summary>
    /// Ends the configurator after Step5. Like the other endings it hides Home; BackTo5Button
    /// leads back to Step5.
    /// </summary>
    public void Finish()
    {
        Step5.SetActive(false);
        ScreenshotThis.SetActive(true);
        MenuButton.SetActive(true);
        BackTo5Button.SetActive(true);

        BackTo4Button.SetActive(false);
        Home.SetActive(false);
        BackTo4_5Button.SetActive(false);
    }

    /// <summary>
    /// Leaves the configurator for the menu. The speaker, sub, wire and wifi objects it clears are
    /// shared with the other tours. HEOS1 and its tick are set back to their Step5 default instead
    /// of being hidden.
    /// </summary>
    public void BackToMenu()
    {
        LandHome.SetActive(true);
        Home.SetActive(false);

        StartCoroutine("AVR_ON");
        Topic.alpha = 1;
        Topic.blocksRaycasts = true;

        // Reverse playback from the clip's end, the same as in IANext4.
        VirtualRoom.GetComponent<Animation>()["LivingRoomAnim"].speed = -1;
        VirtualRoom.GetComponent<Animation>()["LivingRoomAnim"].time = VirtualRoom.GetComponent<Animation>()["LivingRoomAnim"].length;
        VirtualRoom.GetComponent<Animation>().Play();
        Icons.GetComponent<Animation>().Play("IconsGrow");

        HEOS1.SetActive(true);
        HEOS3.SetActive(false);
        HEOS5.SetActive(false);
        HEOS7.SetActive(false);
        GenericRear.SetActive(false);
        GenericSub.SetActive(false);

        Sub.SetActive(false);
        SubWires.SetActive(false);
        RearWires.SetActive(false);
        RearSpeakers.SetActive(false);
        CentreSpeaker.SetActive(false);
        SideSpeakers.SetActive(false);
        HEOSAMP.SetActive(false);

        ConfigScene.SetActive(false);
        MenuButton.SetActive(false);
        ScreenshotThis.SetActive(false);
        BackTo5Button.SetActive(false);
        AVR.SetActive(false);

        HEOSWifi.SetActive(false);
        SubWifi.SetActive(false);

        HEOS1Tick.SetActive(true);
        HEOS3Tick.SetActive(false);
        HEOS5Tick.SetActive(false);
        HEOS7Tick.SetActive(false);
        HEOSAMPTick.SetActive(false);

        SingleTip.SetActive(true);
        TipsObj.SetActive(false);
    }

    /// <summary>
    /// Started by every tour exit that hid FlyerAVR. It shows FlyerAVR again after one second.
    /// </summary>
    IEnumerator AVR_ON()
    {
        yield return new WaitForSeconds(1);
        FlyerAVR.SetActive(true);
    }

    ////INVOKES
    IEnumerator WifiOff()
    {
        // Hides all three wifi icons, whichever one the caller showed.
        yield return new WaitForSeconds(3);
        HEOSWifi.SetActive(false);
        SubWifi.SetActive(false);
        AMPWifi.SetActive(false);
    }

    ////HOW DO I LOOK
    public void HowDoILook()
    {
        // Shows a view that uses no room or speakers. FlyerAVR is grown in place by AVRGROW and
        // HowDoILookScene is shown. HDIL_Back undoes each change.
        SingleTip.SetActive(false);
        TipsObj.SetActive(true);

        FlyerAVR.GetComponent<Animation>().Play("AVRGROW");
        Icons.GetComponent<Animation>().Play("IconsShrink");

        HowDoILookScene.SetActive(true);

        Topic.alpha = 0;
        Topic.blocksRaycasts = false;

        LandHome.SetActive(false);
        Home.SetActive(true);

    }

    /// <summary>
    /// Reverses HowDoILook with AVRSHRINK and IconsGrow and restores the menu chrome.
    /// </summary>
    public void HDIL_Back()
    {
        FlyerAVR.GetComponent<Animation>().Play("AVRSHRINK");
        Icons.GetComponent<Animation>().Play("IconsGrow");

        HowDoILookScene.SetActive(false);

        Topic.alpha = 1;
        Topic.blocksRaycasts = true;

        LandHome.SetActive(true);
        Home.SetActive(false);
        SingleTip.SetActive(true);
        TipsObj.SetActive(false);
    }

    ///////WIRELESS SCENE/////////

    public void WirelessSpeakers()
    {
        // Enters the wireless tour. Chrome, room and AVR change at once, and the tour's objects
        // appear two seconds later in WS_ON.
        SingleTip.SetActive(false);
        TipsObj.SetActive(true);

        LandHome.SetActive(false);
        FlyerAVR.SetActive(false);

        VirtualRoom.SetActive(true);
        VirtualRoom.GetComponent<Animation>()["LivingRoomAnim"].speed = 1;
        VirtualRoom.GetComponent<Animation>().Play();

        Topic.alpha = 0;
        Topic.blocksRaycasts = false;

        Home.SetActive(true);

        Icons.GetComponent<Animation>().Play("IconsShrink");

        AVR.SetActive(true);
        AVR.GetComponent<Animation>().Play();

        StartCoroutine("WS_ON");
    }

    /// <summary>
    /// Builds the tour's starting layout: generic rears with reset wires, side and centre speakers,
    /// no sub and no wireless markers. Then it shows the first panel and plays its clip.
    /// </summary>
    IEnumerator WS_ON()
    {
        yield return new WaitForSeconds(2);

        WirelessScene.SetActive(true);

        GenericRear.SetActive(true);
        RearSpeakers.SetActive(true);
        HEOS1.SetActive(false);
        RearWires.SetActive(true);
        RearWires.GetComponent<Animation>().Play("RearWiresReset");
        SideSpeakers.SetActive(true);
        CentreSpeaker.SetActive(true);

        WirelessNext1.SetActive(true);

        WirelessNext1.GetComponent<AudioSource>().Play();

        WirelessWaves.SetActive(false);
        SubWifiWireless.SetActive(false);
        SubWires.SetActive(false);
    }

    /// <summary>
    /// The wired generic rear is replaced by HEOS1, the wireless animation plays on the rear wires,
    /// and the wireless waves appear.
    /// </summary>
    public void Wireless1()
    {
        GenericRear.SetActive(false);
        HEOS1.SetActive(true);

        WirelessNext1.SetActive(false);
        WirelessNext2.SetActive(true);
        WirelessNext2.GetComponent<AudioSource>().Play();

        RearWires.GetComponent<Animation>().Play("RearWavesAnim");
        WirelessWaves.SetActive(true);
    }

    /// <summary>
    /// RearWires is switched off here, so its reset clip has no effect until WS_ON plays it again.
    /// </summary>
    public void Wireless2()
    {
        WirelessNext2.SetActive(false);
        WirelessNext3.SetActive(true);
        WirelessNext3.GetComponent<AudioSource>().Play();

        // The generic sub and its wires appear, ready for Wireless3 to make them wireless.
        GenericSub.SetActive(true);
        SubWires.SetActive(true);

        RearWires.SetActive(false);
        RearWires.GetComponent<Animation>().Play("RearWiresReset");

        SubWires.GetComponent<Animation>().Play("SubWiresReset");


    }

    /// <summary>
    /// The sub becomes wireless. The wires play SubWiresAnim, the sub moves to the couch, and the
    /// generic sub is hidden.
    /// </summary>
    public void Wireless3()
    {
        WirelessNext3.SetActive(false);
        WirelessNext4.SetActive(true);
        WirelessNext4.GetComponent<AudioSource>().Play();

        SubWires.GetComponent<Animation>().Play("SubWiresAnim");

        SubWifiWireless.SetActive(true);
        Sub.SetActive(true);
        Sub.GetComponent<Animation>().Play("SubToCouch");

        GenericSub.SetActive(false);

    }

    /// <summary>
    /// Leaves the wireless tour. It hides every object the tour showed, plays the room in reverse,
    /// and brings FlyerAVR back after one second.
    /// </summary>
    public void Wireless4()
    {
        WirelessNext4.SetActive(false);

        SubWires.SetActive(false);
        Sub.SetActive(false);
        SubWifiWireless.SetActive(false);
        WirelessWaves.SetActive(false);
        RearSpeakers.SetActive(false);
        SideSpeakers.SetActive(false);
        AVR.SetActive(false);
        CentreSpeaker.SetActive(false);

        WirelessScene.SetActive(false);

        Topic.alpha = 1;
        Topic.blocksRaycasts = true;

        VirtualRoom.GetComponent<Animation>()["LivingRoomAnim"].speed = -1;
        VirtualRoom.GetComponent<Animation>()["LivingRoomAnim"].time = VirtualRoom.GetComponent<Animation>()["LivingRoomAnim"].length;
        VirtualRoom.GetComponent<Animation>().Play();

        Icons.GetComponent<Animation>().Play("IconsGrow");

        Home.SetActive(false);
        StartCoroutine("AVR_ON");

        LandHome.SetActive(true);

        SingleTip.SetActive(true);
        TipsObj.SetActive(false);
    }

    //////EASY//////

    public void EasyScene()
    {
        // Enters the easy tour. FlyerAVR is moved back by AVRMoveBack instead of hidden, so Easy3
        // moves it forward again instead of using AVR_ON. The tour starts with the HEOS remote and
        // the IR signal.
        SingleTip.SetActive(false);
        TipsObj.SetActive(true);

        LandHome.SetActive(false);
        FlyerAVR.GetComponent<Animation>().Play("AVRMoveBack");

        Topic.alpha = 0;
        Topic.blocksRaycasts = false;

        Home.SetActive(true);

        Icons.GetComponent<Animation>().Play("IconsShrink");

        TV.SetActive(false);

        EaseScene.SetActive(true);
        HEOSRemote.SetActive(true);
        GenericRemote.SetActive(false);
        Cloud.SetActive(false);
        IRSignal.SetActive(true);

        EasyNext1.alpha = 1;
        EasyNext1.blocksRaycasts = true;





    }

    /// <summary>
    /// The HEOS remote is replaced by the generic remote and the TV. Volume is turned off right
    /// after VolPlay starts, and VolPlay waits two seconds before turning it back on.
    /// </summary>
    public void Easy1()
    {
        EasyNext1.alpha = 0;
        EasyNext1.blocksRaycasts = false;

        EasyNext2.alpha = 1;
        EasyNext2.blocksRaycasts = true;

        HEOSRemote.SetActive(false);
        GenericRemote.SetActive(true);

        TV.SetActive(true);
        StartCoroutine("VolPlay");
        Volume.SetActive(false);
    }

    IEnumerator VolPlay()
    {
        yield return new WaitForSeconds(2);
        Volume.SetActive(true);
    }

    /// <summary>
    /// The TV, the generic remote and the IR signal give way to the cloud.
    /// </summary>
    public void Easy2()
    {
        EasyNext3.alpha = 1;
        EasyNext3.blocksRaycasts = true;

        EasyNext2.alpha = 0;
        EasyNext2.blocksRaycasts = false;

        TV.SetActive(false);
        GenericRemote.SetActive(false);
        Cloud.SetActive(true);
        IRSignal.SetActive(false);
    }

    /// <summary>
    /// Leaves the easy tour. It hides the cloud and the last panel and restores the menu chrome and
    /// FlyerAVR's position.
    /// </summary>
    public void Easy3()
    {
        EasyNext3.alpha = 0;
        EasyNext3.blocksRaycasts = false;

        Cloud.SetActive(false);

        Topic.alpha = 1;
        Topic.blocksRaycasts = true;

        Icons.GetComponent<Animation>().Play("IconsGrow");

        Home.SetActive(false);
        FlyerAVR.GetComponent<Animation>().Play("AVRMoveForward");

        LandHome.SetActive(true);

        SingleTip.SetActive(true);
        TipsObj.SetActive(false);
    }





    /////////MENU///////////

    public void ResetAVRFlyer()
    {
        // Each menu method leaves this scene by name. The name must match a scene included in the
        // build, or the load fails.
        SceneManager.LoadScene("Flyer_AVR");
    }

    public void ResetAVRScene()
    {
        SceneManager.LoadScene("HEOS_AVR");

    }

    public void Quit()
    {
        // Application.Quit has no effect in the editor. It only closes a built player.
        Application.Quit();
    }

    public void Aim()
    {
        SceneManager.LoadScene("5.Aiming");
    }

    public void Land()
    {
        // Loading a scene in single mode already unloads this scene's objects. So destroying the
        // MainCamera object first only matters for a camera kept outside this scene.
        Destroy(GameObject.FindWithTag("MainCamera"));
        SceneManager.LoadScene("2.5 Landing Page");
    }
}
