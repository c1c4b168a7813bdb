/*
 * Hands control from an on-foot character to a bike when a collider tagged "Human" enters this
 * object's trigger. OnTriggerEnter freezes the scene behind a loading panel: it pauses audio,
 * makes both bikes kinematic and switches the human from the "KeepAndWalk" clip to the "Carry"
 * clip. It then starts the TransitionOver coroutine. After a three-second wait the coroutine
 * undoes the freeze, shows the timer, minimap and destination, and sets the static timerON flag.
 * It then reads MainMenu.counter to show either the cross bike (1) or the police bike (2), and
 * reads ChoosePets.counter and ChoosePetsss.counter to show one cage and one of eight animals on
 * that bike.
 */
using System.Collections;
using UnityEngine;

public class BikeOn : MonoBehaviour {
    /// <summary>
    /// The two bikes. TransitionOver leaves at most one of them active, chosen by MainMenu.counter.
    /// Both need a Rigidbody, because OnTriggerEnter and TransitionOver set isKinematic on each
    /// one.
    /// </summary>
    public GameObject CrossBike;
    public GameObject PoliceBike;
    /// <summary>
    /// Both dummies are deactivated in either bike branch of TransitionOver and are never activated
    /// by this class.
    /// </summary>
    public GameObject DumyNormal;
    public GameObject DumyCross;
    public GameObject MainCam;
    public GameObject Timer;
    /// <summary>
    /// Needs an AgentTraffic component and an Animation component with clips named "KeepAndWalk"
    /// and "Carry". It is deactivated once a bike branch runs.
    /// </summary>
    public GameObject Human;
    public GameObject BikeControls;
    public GameObject Destination;
    public GameObject HumanCanvas;
    /// <summary>
    /// For each bike, the animal blocks leave exactly one of its two cages active: the fish cage
    /// for counter values 7 and 8, and the normal cage for values 1 through 6.
    /// </summary>
    public GameObject PoliceBikeNormalCage;
    public GameObject PoliceBikeFishCage;   
    public GameObject CrossBikeNormalCage;
    public GameObject CrossBikeFishCage;
    /// <summary>
    /// Both arrays need at least eight elements, since every animal block writes indices 0 through
    /// 7. A shorter array throws IndexOutOfRangeException at the first missing index. Counter
    /// values 7, 8, 3, 1, 5, 6, 2, 4 select indices 0 through 7 in that order.
    /// </summary>
    public GameObject[] PoliceBikeAnimals;
    public GameObject[] CrossBikeAnimals;
    public GameObject Minimap;
    public static bool timerON;
    public GameObject HumanCam;
    /// <summary>
    /// Covers the screen for the three-second wait. OnTriggerEnter shows it and TransitionOver
    /// hides it.
    /// </summary>
    public GameObject LoadingPanel;

    void Start () {
	}
	
	void Update () {
	}

    /// <summary>
    /// Unity calls this when another collider enters a trigger on this object. Only a collider
    /// tagged "Human" starts the switch, and all others are ignored. Each such entry starts a
    /// further run of TransitionOver, because nothing here records that one is already under way.
    /// </summary>
    void OnTriggerEnter(Collider col) {
        if (col.gameObject.tag == "Human") {
            LoadingPanel.SetActive(true);
            // AudioListener.pause is global, so this silences every audio source in the scene, not
            // only the bikes. TransitionOver lifts it after the wait.
            AudioListener.pause = true;
            // A disabled AgentTraffic no longer receives Unity's per-frame calls, so it stops
            // acting on the human while the "Carry" clip plays.
            Human.GetComponent<AgentTraffic>().enabled = false;
            Human.GetComponent<Animation>().Stop("KeepAndWalk");
            Human.GetComponent<Animation>().Play("Carry");
            // A kinematic Rigidbody is not moved by gravity or by collision responses, so neither
            // bike shifts during the wait. Both are frozen, even though only one is used
            // afterwards.
            CrossBike.GetComponent<Rigidbody>().isKinematic = true;
            PoliceBike.GetComponent<Rigidbody>().isKinematic = true;
            // The rest of the switch is deferred to TransitionOver, and this method returns at
            // once.
            StartCoroutine(TransitionOver());
        }
    }

    /// <summary>
    /// Everything after the yield runs within one frame once the wait ends. The player therefore
    /// never sees a half-switched set of objects between the many SetActive calls, and the order of
    /// those calls within this part does not show on screen.
    /// </summary>
    IEnumerator TransitionOver() {
        // WaitForSeconds uses scaled time, so a zero Time.timeScale would hold the loading panel
        // indefinitely. The bikes stay kinematic, the audio paused in OnTriggerEnter stays paused
        // and nothing below runs until the wait ends.
        yield return new WaitForSeconds(3);
        AudioListener.pause = false;
        // Physics comes back for both bikes, including the one that a branch below deactivates.
        CrossBike.GetComponent<Rigidbody>().isKinematic = false;
        PoliceBike.GetComponent<Rigidbody>().isKinematic = false;    
        // HumanCam is turned off here, and MainCam is turned on only inside the two branches. If
        // MainMenu.counter is neither 1 nor 2, this method turns on no camera, no bike and no
        // BikeControls, and the human and HumanCanvas stay active.
        HumanCam.SetActive(false);          
        Timer.SetActive(true);
        // timerON is static. It keeps its value across scene loads and is shared by every BikeOn
        // instance, so it stays true until some other code clears it.
        timerON = true;
        LoadingPanel.SetActive(false);
        // Timer, Minimap and Destination are shown whatever MainMenu.counter holds.
        Minimap.SetActive(true);
        Destination.SetActive(true);
        // A value of 1 selects the cross bike. The police bike, both dummies, the human and its
        // canvas are hidden, and then the cross bike's cage and animal are chosen.
        if (MainMenu.counter == 1) {
            HumanCanvas.SetActive(false);
            CrossBike.SetActive(true);
            PoliceBike.SetActive(false);
            DumyNormal.SetActive(false);
            DumyCross.SetActive(false);
            // This camera replaces HumanCam, which was switched off above in the same frame.
            MainCam.SetActive(true);            
            Human.SetActive(false);
            BikeControls.SetActive(true);
            // ChoosePets.counter picks the animal. Each block sets both cages and all eight
            // animals explicitly, so whichever matching block runs last decides the result. For
            // example, a counter of 5 turns on the normal cage and CrossBikeAnimals[4], and turns
            // the other seven animals and the fish cage off. A value outside 1 to 8 matches no
            // block and leaves the cages and animals as they were.
            if (ChoosePets.counter == 7) {       
                CrossBikeFishCage.SetActive(true);
                CrossBikeNormalCage.SetActive(false);
                CrossBikeAnimals[0].SetActive(true);
                CrossBikeAnimals[1].SetActive(false);
                CrossBikeAnimals[2].SetActive(false);
                CrossBikeAnimals[3].SetActive(false);
                CrossBikeAnimals[4].SetActive(false);
                CrossBikeAnimals[5].SetActive(false);
                CrossBikeAnimals[6].SetActive(false);
                CrossBikeAnimals[7].SetActive(false);
            }
            // Value 8 is the second fish-cage case and shows index 1.
            if (ChoosePets.counter == 8) {
                CrossBikeFishCage.SetActive(true);
                CrossBikeNormalCage.SetActive(false);
                CrossBikeAnimals[0].SetActive(false);
                CrossBikeAnimals[1].SetActive(true);
                CrossBikeAnimals[2].SetActive(false);
                CrossBikeAnimals[3].SetActive(false);
                CrossBikeAnimals[4].SetActive(false);
                CrossBikeAnimals[5].SetActive(false);
                CrossBikeAnimals[6].SetActive(false);
                CrossBikeAnimals[7].SetActive(false);
            }
            // Values 1 to 6 all use the normal cage. Only the animal index differs: 3 selects
            // index 2.
            if (ChoosePets.counter == 3) {
                CrossBikeFishCage.SetActive(false);
                CrossBikeNormalCage.SetActive(true);
                CrossBikeAnimals[0].SetActive(false);
                CrossBikeAnimals[1].SetActive(false);
                CrossBikeAnimals[2].SetActive(true);
                CrossBikeAnimals[3].SetActive(false);
                CrossBikeAnimals[4].SetActive(false);
                CrossBikeAnimals[5].SetActive(false);
                CrossBikeAnimals[6].SetActive(false);
                CrossBikeAnimals[7].SetActive(false);
            }
            // Value 1 selects index 3, so the index does not follow the counter's order.
            if (ChoosePets.counter == 1) {
                CrossBikeFishCage.SetActive(false);
                CrossBikeNormalCage.SetActive(true);
                CrossBikeAnimals[0].SetActive(false);
                CrossBikeAnimals[1].SetActive(false);
                CrossBikeAnimals[2].SetActive(false);
                CrossBikeAnimals[3].SetActive(true);
                CrossBikeAnimals[4].SetActive(false);
                CrossBikeAnimals[5].SetActive(false);
                CrossBikeAnimals[6].SetActive(false);
                CrossBikeAnimals[7].SetActive(false);
            }
            if (ChoosePets.counter == 5) {
                CrossBikeFishCage.SetActive(false);
                CrossBikeNormalCage.SetActive(true);
                CrossBikeAnimals[0].SetActive(false);
                CrossBikeAnimals[1].SetActive(false);
                CrossBikeAnimals[2].SetActive(false);
                CrossBikeAnimals[3].SetActive(false);
                CrossBikeAnimals[4].SetActive(true);
                CrossBikeAnimals[5].SetActive(false);
                CrossBikeAnimals[6].SetActive(false);
                CrossBikeAnimals[7].SetActive(false);
            }
            if (ChoosePets.counter == 6) {
                CrossBikeFishCage.SetActive(false);
                CrossBikeNormalCage.SetActive(true);
                CrossBikeAnimals[0].SetActive(false);
                CrossBikeAnimals[1].SetActive(false);
                CrossBikeAnimals[2].SetActive(false);
                CrossBikeAnimals[3].SetActive(false);
                CrossBikeAnimals[4].SetActive(false);
                CrossBikeAnimals[5].SetActive(true);
                CrossBikeAnimals[6].SetActive(false);
                CrossBikeAnimals[7].SetActive(false);
            }
            // Value 2 selects index 6.
            if (ChoosePets.counter == 2) {
                CrossBikeFishCage.SetActive(false);
                CrossBikeNormalCage.SetActive(true);
                CrossBikeAnimals[0].SetActive(false);
                CrossBikeAnimals[1].SetActive(false);
                CrossBikeAnimals[2].SetActive(false);
                CrossBikeAnimals[3].SetActive(false);
                CrossBikeAnimals[4].SetActive(false);
                CrossBikeAnimals[5].SetActive(false);
                CrossBikeAnimals[6].SetActive(true);
                CrossBikeAnimals[7].SetActive(false);
            }
            // Value 4 selects the last index, 7.
            if (ChoosePets.counter == 4) {
                CrossBikeFishCage.SetActive(false);
                CrossBikeNormalCage.SetActive(true);
                CrossBikeAnimals[0].SetActive(false);
                CrossBikeAnimals[1].SetActive(false);
                CrossBikeAnimals[2].SetActive(false);
                CrossBikeAnimals[3].SetActive(false);
                CrossBikeAnimals[4].SetActive(false);
                CrossBikeAnimals[5].SetActive(false);
                CrossBikeAnimals[6].SetActive(false);
                CrossBikeAnimals[7].SetActive(true);
            }
            // The ChoosePetsss.counter blocks repeat the same value-to-index mapping and run after
            // every ChoosePets.counter block. If both counters hold values from 1 to 8, the
            // ChoosePetsss choice is what stays visible. For example, ChoosePets.counter 3 with
            // ChoosePetsss.counter 7 ends with the fish cage and CrossBikeAnimals[0] shown. If
            // ChoosePetsss.counter is outside 1 to 8, the ChoosePets choice stands.
            if (ChoosePetsss.counter == 7) {
                CrossBikeFishCage.SetActive(true);
                CrossBikeNormalCage.SetActive(false);
                CrossBikeAnimals[0].SetActive(true);
                CrossBikeAnimals[1].SetActive(false);
                CrossBikeAnimals[2].SetActive(false);
                CrossBikeAnimals[3].SetActive(false);
                CrossBikeAnimals[4].SetActive(false);
                CrossBikeAnimals[5].SetActive(false);
                CrossBikeAnimals[6].SetActive(false);
                CrossBikeAnimals[7].SetActive(false);
            }
            if (ChoosePetsss.counter == 8) {
                CrossBikeFishCage.SetActive(true);
                CrossBikeNormalCage.SetActive(false);
                CrossBikeAnimals[0].SetActive(false);
                CrossBikeAnimals[1].SetActive(true);
                CrossBikeAnimals[2].SetActive(false);
                CrossBikeAnimals[3].SetActive(false);
                CrossBikeAnimals[4].SetActive(false);
                CrossBikeAnimals[5].SetActive(false);
                CrossBikeAnimals[6].SetActive(false);
                CrossBikeAnimals[7].SetActive(false);
            }
            // As with ChoosePets, value 3 selects index 2 and the normal cage.
            if (ChoosePetsss.counter == 3) {
                CrossBikeFishCage.SetActive(false);
                CrossBikeNormalCage.SetActive(true);
                CrossBikeAnimals[0].SetActive(false);
                CrossBikeAnimals[1].SetActive(false);
                CrossBikeAnimals[2].SetActive(true);
                CrossBikeAnimals[3].SetActive(false);
                CrossBikeAnimals[4].SetActive(false);
                CrossBikeAnimals[5].SetActive(false);
                CrossBikeAnimals[6].SetActive(false);
                CrossBikeAnimals[7].SetActive(false);
            }
            if (ChoosePetsss.counter == 1) {
                CrossBikeFishCage.SetActive(false);
                CrossBikeNormalCage.SetActive(true);
                CrossBikeAnimals[0].SetActive(false);
                CrossBikeAnimals[1].SetActive(false);
                CrossBikeAnimals[2].SetActive(false);
                CrossBikeAnimals[3].SetActive(true);
                CrossBikeAnimals[4].SetActive(false);
                CrossBikeAnimals[5].SetActive(false);
                CrossBikeAnimals[6].SetActive(false);
                CrossBikeAnimals[7].SetActive(false);
            }
            if (ChoosePetsss.counter == 5) {
                CrossBikeFishCage.SetActive(false);
                CrossBikeNormalCage.SetActive(true);
                CrossBikeAnimals[0].SetActive(false);
                CrossBikeAnimals[1].SetActive(false);
                CrossBikeAnimals[2].SetActive(false);
                CrossBikeAnimals[3].SetActive(false);
                CrossBikeAnimals[4].SetActive(true);
                CrossBikeAnimals[5].SetActive(false);
                CrossBikeAnimals[6].SetActive(false);
                CrossBikeAnimals[7].SetActive(false);
            }
            if (ChoosePetsss.counter == 6) {
                CrossBikeFishCage.SetActive(false);
                CrossBikeNormalCage.SetActive(true);
                CrossBikeAnimals[0].SetActive(false);
                CrossBikeAnimals[1].SetActive(false);
                CrossBikeAnimals[2].SetActive(false);
                CrossBikeAnimals[3].SetActive(false);
                CrossBikeAnimals[4].SetActive(false);
                CrossBikeAnimals[5].SetActive(true);
                CrossBikeAnimals[6].SetActive(false);
                CrossBikeAnimals[7].SetActive(false);
            }
            if (ChoosePetsss.counter == 2) {
                CrossBikeFishCage.SetActive(false);
                CrossBikeNormalCage.SetActive(true);
                CrossBikeAnimals[0].SetActive(false);
                CrossBikeAnimals[1].SetActive(false);
                CrossBikeAnimals[2].SetActive(false);
                CrossBikeAnimals[3].SetActive(false);
                CrossBikeAnimals[4].SetActive(false);
                CrossBikeAnimals[5].SetActive(false);
                CrossBikeAnimals[6].SetActive(true);
                CrossBikeAnimals[7].SetActive(false);
            }
            // This is the final cross-bike block, so ChoosePetsss.counter 4 leaves
            // CrossBikeAnimals[7] and the normal cage active regardless of ChoosePets.counter.
            if (ChoosePetsss.counter == 4) {
                CrossBikeFishCage.SetActive(false);
                CrossBikeNormalCage.SetActive(true);
                CrossBikeAnimals[0].SetActive(false);
                CrossBikeAnimals[1].SetActive(false);
                CrossBikeAnimals[2].SetActive(false);
                CrossBikeAnimals[3].SetActive(false);
                CrossBikeAnimals[4].SetActive(false);
                CrossBikeAnimals[5].SetActive(false);
                CrossBikeAnimals[6].SetActive(false);
                CrossBikeAnimals[7].SetActive(true);
            }
        }
        // A value of 2 mirrors the branch above for the police bike. The two branches are separate
        // if statements, but one counter value can match only one of them. Any other value skips
        // both branches.
        if (MainMenu.counter == 2) {
            HumanCanvas.SetActive(false);
            CrossBike.SetActive(false);
            // Only the police bike is activated here. The cross bike is deactivated, so its cage
            // and animals are hidden with it, whatever state they were left in.
            PoliceBike.SetActive(true);
            DumyNormal.SetActive(false);
            DumyCross.SetActive(false);
            MainCam.SetActive(true);            
            Human.SetActive(false);
            BikeControls.SetActive(true);
            // The police bike's animal blocks use the same mapping as the cross bike's: 7 and 8
            // select PoliceBikeAnimals[0] and [1] with the fish cage, and 3, 1, 5, 6, 2, 4 select
            // indices 2 to 7 with the normal cage. For example, ChoosePets.counter 6 shows
            // PoliceBikeAnimals[5].
            if (ChoosePets.counter == 7) {
                PoliceBikeFishCage.SetActive(true);
                PoliceBikeNormalCage.SetActive(false);
                PoliceBikeAnimals[0].SetActive(true);
                PoliceBikeAnimals[1].SetActive(false);
                PoliceBikeAnimals[2].SetActive(false);
                PoliceBikeAnimals[3].SetActive(false);
                PoliceBikeAnimals[4].SetActive(false);
                PoliceBikeAnimals[5].SetActive(false);
                PoliceBikeAnimals[6].SetActive(false);
                PoliceBikeAnimals[7].SetActive(false);
            }
            if (ChoosePets.counter == 8) {
                PoliceBikeFishCage.SetActive(true);
                PoliceBikeNormalCage.SetActive(false);
                PoliceBikeAnimals[0].SetActive(false);
                PoliceBikeAnimals[1].SetActive(true);
                PoliceBikeAnimals[2].SetActive(false);
                PoliceBikeAnimals[3].SetActive(false);
                PoliceBikeAnimals[4].SetActive(false);
                PoliceBikeAnimals[5].SetActive(false);
                PoliceBikeAnimals[6].SetActive(false);
                PoliceBikeAnimals[7].SetActive(false);
            }
            // From here through value 4, each block turns the fish cage off and the normal cage on
            // before setting the animals.
            if (ChoosePets.counter == 3) {
                PoliceBikeFishCage.SetActive(false);
                PoliceBikeNormalCage.SetActive(true);
                PoliceBikeAnimals[0].SetActive(false);
                PoliceBikeAnimals[1].SetActive(false);
                PoliceBikeAnimals[2].SetActive(true);
                PoliceBikeAnimals[3].SetActive(false);
                PoliceBikeAnimals[4].SetActive(false);
                PoliceBikeAnimals[5].SetActive(false);
                PoliceBikeAnimals[6].SetActive(false);
                PoliceBikeAnimals[7].SetActive(false);
            }
            if (ChoosePets.counter == 1) {
                PoliceBikeFishCage.SetActive(false);
                PoliceBikeNormalCage.SetActive(true);
                PoliceBikeAnimals[0].SetActive(false);
                PoliceBikeAnimals[1].SetActive(false);
                PoliceBikeAnimals[2].SetActive(false);
                PoliceBikeAnimals[3].SetActive(true);
                PoliceBikeAnimals[4].SetActive(false);
                PoliceBikeAnimals[5].SetActive(false);
                PoliceBikeAnimals[6].SetActive(false);
                PoliceBikeAnimals[7].SetActive(false);
            }
            if (ChoosePets.counter == 5) {
                PoliceBikeFishCage.SetActive(false);
                PoliceBikeNormalCage.SetActive(true);
                PoliceBikeAnimals[0].SetActive(false);
                PoliceBikeAnimals[1].SetActive(false);
                PoliceBikeAnimals[2].SetActive(false);
                PoliceBikeAnimals[3].SetActive(false);
                PoliceBikeAnimals[4].SetActive(true);
                PoliceBikeAnimals[5].SetActive(false);
                PoliceBikeAnimals[6].SetActive(false);
                PoliceBikeAnimals[7].SetActive(false);
            }
            if (ChoosePets.counter == 6) {
                PoliceBikeFishCage.SetActive(false);
                PoliceBikeNormalCage.SetActive(true);
                PoliceBikeAnimals[0].SetActive(false);
                PoliceBikeAnimals[1].SetActive(false);
                PoliceBikeAnimals[2].SetActive(false);
                PoliceBikeAnimals[3].SetActive(false);
                PoliceBikeAnimals[4].SetActive(false);
                PoliceBikeAnimals[5].SetActive(true);
                PoliceBikeAnimals[6].SetActive(false);
                PoliceBikeAnimals[7].SetActive(false);
            }
            if (ChoosePets.counter == 2) {
                PoliceBikeFishCage.SetActive(false);
                PoliceBikeNormalCage.SetActive(true);
                PoliceBikeAnimals[0].SetActive(false);
                PoliceBikeAnimals[1].SetActive(false);
                PoliceBikeAnimals[2].SetActive(false);
                PoliceBikeAnimals[3].SetActive(false);
                PoliceBikeAnimals[4].SetActive(false);
                PoliceBikeAnimals[5].SetActive(false);
                PoliceBikeAnimals[6].SetActive(true);
                PoliceBikeAnimals[7].SetActive(false);
            }
            // This is the last ChoosePets block for the police bike. Any matching ChoosePetsss
            // block below still overrides it.
            if (ChoosePets.counter == 4) {
                PoliceBikeFishCage.SetActive(false);
                PoliceBikeNormalCage.SetActive(true);
                PoliceBikeAnimals[0].SetActive(false);
                PoliceBikeAnimals[1].SetActive(false);
                PoliceBikeAnimals[2].SetActive(false);
                PoliceBikeAnimals[3].SetActive(false);
                PoliceBikeAnimals[4].SetActive(false);
                PoliceBikeAnimals[5].SetActive(false);
                PoliceBikeAnimals[6].SetActive(false);
                PoliceBikeAnimals[7].SetActive(true);
            }
            // As on the cross bike, the ChoosePetsss.counter blocks come last and replace the
            // ChoosePets choice whenever ChoosePetsss.counter is from 1 to 8. For example,
            // ChoosePets.counter 2 with ChoosePetsss.counter 8 ends with the fish cage and
            // PoliceBikeAnimals[1] shown.
            if (ChoosePetsss.counter == 7) {
                PoliceBikeFishCage.SetActive(true);
                PoliceBikeNormalCage.SetActive(false);
                PoliceBikeAnimals[0].SetActive(true);
                PoliceBikeAnimals[1].SetActive(false);
                PoliceBikeAnimals[2].SetActive(false);
                PoliceBikeAnimals[3].SetActive(false);
                PoliceBikeAnimals[4].SetActive(false);
                PoliceBikeAnimals[5].SetActive(false);
                PoliceBikeAnimals[6].SetActive(false);
                PoliceBikeAnimals[7].SetActive(false);
            }
            if (ChoosePetsss.counter == 8) {
                PoliceBikeFishCage.SetActive(true);
                PoliceBikeNormalCage.SetActive(false);
                PoliceBikeAnimals[0].SetActive(false);
                PoliceBikeAnimals[1].SetActive(true);
                PoliceBikeAnimals[2].SetActive(false);
                PoliceBikeAnimals[3].SetActive(false);
                PoliceBikeAnimals[4].SetActive(false);
                PoliceBikeAnimals[5].SetActive(false);
                PoliceBikeAnimals[6].SetActive(false);
                PoliceBikeAnimals[7].SetActive(false);
            }
            if (ChoosePetsss.counter == 3) {
                PoliceBikeFishCage.SetActive(false);
                PoliceBikeNormalCage.SetActive(true);
                PoliceBikeAnimals[0].SetActive(false);
                PoliceBikeAnimals[1].SetActive(false);
                PoliceBikeAnimals[2].SetActive(true);
                PoliceBikeAnimals[3].SetActive(false);
                PoliceBikeAnimals[4].SetActive(false);
                PoliceBikeAnimals[5].SetActive(false);
                PoliceBikeAnimals[6].SetActive(false);
                PoliceBikeAnimals[7].SetActive(false);
            }
            // Value 1 selects index 3, matching the cross-bike mapping.
            if (ChoosePetsss.counter == 1) {
                PoliceBikeFishCage.SetActive(false);
                PoliceBikeNormalCage.SetActive(true);
                PoliceBikeAnimals[0].SetActive(false);
                PoliceBikeAnimals[1].SetActive(false);
                PoliceBikeAnimals[2].SetActive(false);
                PoliceBikeAnimals[3].SetActive(true);
                PoliceBikeAnimals[4].SetActive(false);
                PoliceBikeAnimals[5].SetActive(false);
                PoliceBikeAnimals[6].SetActive(false);
                PoliceBikeAnimals[7].SetActive(false);
            }
            if (ChoosePetsss.counter == 5) {
                PoliceBikeFishCage.SetActive(false);
                PoliceBikeNormalCage.SetActive(true);
                PoliceBikeAnimals[0].SetActive(false);
                PoliceBikeAnimals[1].SetActive(false);
                PoliceBikeAnimals[2].SetActive(false);
                PoliceBikeAnimals[3].SetActive(false);
                PoliceBikeAnimals[4].SetActive(true);
                PoliceBikeAnimals[5].SetActive(false);
                PoliceBikeAnimals[6].SetActive(false);
                PoliceBikeAnimals[7].SetActive(false);
            }
            if (ChoosePetsss.counter == 6) {
                PoliceBikeFishCage.SetActive(false);
                PoliceBikeNormalCage.SetActive(true);
                PoliceBikeAnimals[0].SetActive(false);
                PoliceBikeAnimals[1].SetActive(false);
                PoliceBikeAnimals[2].SetActive(false);
                PoliceBikeAnimals[3].SetActive(false);
                PoliceBikeAnimals[4].SetActive(false);
                PoliceBikeAnimals[5].SetActive(true);
                PoliceBikeAnimals[6].SetActive(false);
                PoliceBikeAnimals[7].SetActive(false);
            }
            // Value 2 selects index 6 and the normal cage.
            if (ChoosePetsss.counter == 2) {
                PoliceBikeFishCage.SetActive(false);
                PoliceBikeNormalCage.SetActive(true);
                PoliceBikeAnimals[0].SetActive(false);
                PoliceBikeAnimals[1].SetActive(false);
                PoliceBikeAnimals[2].SetActive(false);
                PoliceBikeAnimals[3].SetActive(false);
                PoliceBikeAnimals[4].SetActive(false);
                PoliceBikeAnimals[5].SetActive(false);
                PoliceBikeAnimals[6].SetActive(true);
                PoliceBikeAnimals[7].SetActive(false);
            }
            // This is the last block of the method, so ChoosePetsss.counter 4 always ends with the
            // normal cage and PoliceBikeAnimals[7] as the visible police-bike state.
            if (ChoosePetsss.counter == 4) {
                PoliceBikeFishCage.SetActive(false);
                PoliceBikeNormalCage.SetActive(true);
                PoliceBikeAnimals[0].SetActive(false);
                PoliceBikeAnimals[1].SetActive(false);
                PoliceBikeAnimals[2].SetActive(false);
                PoliceBikeAnimals[3].SetActive(false);
                PoliceBikeAnimals[4].SetActive(false);
                PoliceBikeAnimals[5].SetActive(false);
                PoliceBikeAnimals[6].SetActive(false);
                PoliceBikeAnimals[7].SetActive(true);
            }
		}	
	}

}
