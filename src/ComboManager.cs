/// <summary>
/// Holds fixed tables of combo sequences written as arrays of short string tokens, and hands out
/// random picks from them and random spots at which to place them. The constructor builds each
/// sequence, groups sequences into sets, and collects the sets into two lookup tables: one for
/// plain combos and one for tentacle combos. getComboSequence and getComboSequenceTentacle clamp a
/// power level to a table index and return one sequence drawn at random from the set stored there.
/// setComboPoints and setComboPointsTentacle split a cap into equal fragments and draw one rounded
/// random spot near the start of each fragment. The shown methods only read the tables after
/// construction; their results also depend on Unity's shared random generator.
/// </summary>
[System.Serializable]
public class ComboManager : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Room kept free at the end of each fragment in setComboPoints: a spot is drawn no later than
    /// the fragment end minus this value. The field is public on a serializable MonoBehaviour, so a
    /// value set in the Inspector can replace the default of 4.
    /// </summary>
    public int maxComboLength = 4;
    
    /// <summary>
    /// setComboPointsTentacle uses this field twice: as the divisor that turns the cap into a
    /// maximum combo count, and as the room kept free at each fragment's end.
    /// </summary>
    public int maxComboLenghtTentacle = 4;
    
    /// <summary>
    /// Each combosLevel field holds one token sequence built in the constructor. The fields ending
    /// in _all hold two such sequences, so a pick can come from either one.
    /// </summary>
    private UnityScript.Lang.Array combosLevel1_1;
    
    private UnityScript.Lang.Array combosLevel1_2;
    
    private UnityScript.Lang.Array combosLevel1_all;
    
    private UnityScript.Lang.Array combosLevel1_2_1;
    
    private UnityScript.Lang.Array combosLevel1_2_2;
    
    private UnityScript.Lang.Array combosLevel1_2_all;
    
    private UnityScript.Lang.Array combosLevel1_3_1;
    
    private UnityScript.Lang.Array combosLevel1_3_2;
    
    private UnityScript.Lang.Array combosLevel1_3_all;
    
    private UnityScript.Lang.Array combosLevel2_1;
    
    private UnityScript.Lang.Array combosLevel2_2;
    
    private UnityScript.Lang.Array combosLevel2_all;
    
    private UnityScript.Lang.Array combosLevel2_2_1;
    
    private UnityScript.Lang.Array combosLevel2_2_2;
    
    private UnityScript.Lang.Array combosLevel2_2_all;
    
    private UnityScript.Lang.Array combosLevel2_3_1;
    
    private UnityScript.Lang.Array combosLevel2_3_2;
    
    private UnityScript.Lang.Array combosLevel2_3_all;
    
    private UnityScript.Lang.Array combosLevel3_1;
    
    private UnityScript.Lang.Array combosLevel3_2;
    
    private UnityScript.Lang.Array combosLevel3_all;
    
    private UnityScript.Lang.Array combosLevel3_2_1;
    
    private UnityScript.Lang.Array combosLevel3_2_2;
    
    private UnityScript.Lang.Array combosLevel3_2_all;
    
    private UnityScript.Lang.Array combosLevel3_3_1;
    
    private UnityScript.Lang.Array combosLevel3_3_2;
    
    private UnityScript.Lang.Array combosLevel3_3_all;
    
    private UnityScript.Lang.Array combosLevel4_1;
    
    private UnityScript.Lang.Array combosLevel4_2;
    
    private UnityScript.Lang.Array combosLevel4_all;
    
    private UnityScript.Lang.Array combosLevel4_2_1;
    
    private UnityScript.Lang.Array combosLevel4_2_2;
    
    private UnityScript.Lang.Array combosLevel4_2_all;
    
    private UnityScript.Lang.Array combosLevel4_3_1;
    
    private UnityScript.Lang.Array combosLevel4_3_2;
    
    private UnityScript.Lang.Array combosLevel4_3_all;
    
    private UnityScript.Lang.Array combosLevel5_1;
    
    private UnityScript.Lang.Array combosLevel5_2;
    
    private UnityScript.Lang.Array combosLevel5_all;
    
    private UnityScript.Lang.Array combosLevel5_2_1;
    
    private UnityScript.Lang.Array combosLevel5_2_2;
    
    private UnityScript.Lang.Array combosLevel5_2_all;
    
    private UnityScript.Lang.Array combosLevel5_3_1;
    
    private UnityScript.Lang.Array combosLevel5_3_2;
    
    private UnityScript.Lang.Array combosLevel5_3_all;
    
    private UnityScript.Lang.Array combosLevel6_1_1;
    
    private UnityScript.Lang.Array combosLevel6_1_2;
    
    private UnityScript.Lang.Array combosLevel6_all;
    
    private UnityScript.Lang.Array combosLevel6_2_1;
    
    private UnityScript.Lang.Array combosLevel6_2_2;
    
    private UnityScript.Lang.Array combosLevel6_2_all;
    
    private UnityScript.Lang.Array combosLevel6_3_1;
    
    private UnityScript.Lang.Array combosLevel6_3_2;
    
    private UnityScript.Lang.Array combosLevel6_3_all;
    
    /// <summary>
    /// Table read by getComboSequence, with 48 slots. Slots 0 to 5 hold the level 1 sets twice
    /// over, 6 to 8 hold level 2, 9 to 14 hold level 3 twice over, and 15 to 47 hold the level 4
    /// sets repeated. Other components can also reach it because it is public.
    /// </summary>
    public UnityScript.Lang.Array allComboArrays_array;
    
    /// <summary>
    /// Six sets of sequences. combosLevel7, combosLevel8 and combosLevel9 are each built from the
    /// same six combosLevel7_ sequences, while combosLevel10 is built from its own six.
    /// </summary>
    private UnityScript.Lang.Array combosLevel7_1;
    
    private UnityScript.Lang.Array combosLevel7_2;
    
    private UnityScript.Lang.Array combosLevel7_3;
    
    private UnityScript.Lang.Array combosLevel7_4;
    
    private UnityScript.Lang.Array combosLevel7_5;
    
    private UnityScript.Lang.Array combosLevel7_6;
    
    private UnityScript.Lang.Array combosLevel7;
    
    private UnityScript.Lang.Array combosLevel8;
    
    private UnityScript.Lang.Array combosLevel9;
    
    private UnityScript.Lang.Array combosLevel10_1;
    
    private UnityScript.Lang.Array combosLevel10_2;
    
    private UnityScript.Lang.Array combosLevel10_3;
    
    private UnityScript.Lang.Array combosLevel10_4;
    
    private UnityScript.Lang.Array combosLevel10_5;
    
    private UnityScript.Lang.Array combosLevel10_6;
    
    private UnityScript.Lang.Array combosLevel10;
    
    /// <summary>
    /// Tentacle sequences. The sets tCL1, tCL2 and tCL3 group 10, 11 and 11 of them.
    /// </summary>
    private UnityScript.Lang.Array tCL1_1;
    
    private UnityScript.Lang.Array tCL1_2;
    
    private UnityScript.Lang.Array tCL1_3;
    
    private UnityScript.Lang.Array tCL1_4;
    
    private UnityScript.Lang.Array tCL1_5;
    
    private UnityScript.Lang.Array tCL1_6;
    
    private UnityScript.Lang.Array tCL1_7;
    
    private UnityScript.Lang.Array tCL1_8;
    
    private UnityScript.Lang.Array tCL1_9;
    
    private UnityScript.Lang.Array tCL1_10;
    
    private UnityScript.Lang.Array tCL1;
    
    private UnityScript.Lang.Array tCL2_1;
    
    private UnityScript.Lang.Array tCL2_2;
    
    private UnityScript.Lang.Array tCL2_3;
    
    private UnityScript.Lang.Array tCL2_4;
    
    private UnityScript.Lang.Array tCL2_5;
    
    private UnityScript.Lang.Array tCL2_6;
    
    private UnityScript.Lang.Array tCL2_7;
    
    private UnityScript.Lang.Array tCL2_8;
    
    private UnityScript.Lang.Array tCL2_9;
    
    private UnityScript.Lang.Array tCL2_10;
    
    private UnityScript.Lang.Array tCL2_11;
    
    private UnityScript.Lang.Array tCL2;
    
    private UnityScript.Lang.Array tCL3_1;
    
    private UnityScript.Lang.Array tCL3_2;
    
    private UnityScript.Lang.Array tCL3_3;
    
    private UnityScript.Lang.Array tCL3_4;
    
    private UnityScript.Lang.Array tCL3_5;
    
    private UnityScript.Lang.Array tCL3_6;
    
    private UnityScript.Lang.Array tCL3_7;
    
    private UnityScript.Lang.Array tCL3_8;
    
    private UnityScript.Lang.Array tCL3_9;
    
    private UnityScript.Lang.Array tCL3_10;
    
    private UnityScript.Lang.Array tCL3_11;
    
    private UnityScript.Lang.Array tCL3_12;
    
    private UnityScript.Lang.Array tCL3;
    
    /// <summary>
    /// Table of tentacle sets that getComboSequenceTentacle indexes by power level. It is filled on
    /// the last line of the constructor.
    /// </summary>
    private UnityScript.Lang.Array alltentaclesComboArrays_array;
    
    public ComboManager()
    {
        // Order matters here: each set is built from sequence fields assigned on earlier lines. A
        // set built before its parts would capture null entries in their place.
        this.combosLevel1_1 = Strings("nR_0.1", "nL");
        this.combosLevel1_2 = Strings("nL_0.1", "nR");
        this.combosLevel1_all = Arrays(this.combosLevel1_1, this.combosLevel1_2);
        this.combosLevel1_2_1 = Strings("rR_0.1", "rR_0.1", "rL");
        this.combosLevel1_2_2 = Strings("rR_0.1", "rR_0.1", "rL");
        this.combosLevel1_2_all = Arrays(this.combosLevel1_2_1, this.combosLevel1_2_2);
        this.combosLevel1_3_1 = Strings("sR_0.1", "sR_01.", "sL");
        this.combosLevel1_3_2 = Strings("sL_0.1", "sR_01.", "sR");
        this.combosLevel1_3_all = Arrays(this.combosLevel1_3_1, this.combosLevel1_3_2);
        this.combosLevel2_1 = Strings("nR_0.1", "nR_0.1", "nL");
        this.combosLevel2_2 = Strings("nL_0.1", "nL_0.1", "nL");
        this.combosLevel2_all = Arrays(this.combosLevel2_1, this.combosLevel2_2);
        this.combosLevel2_2_1 = Strings("rR_0.1", "rR_01.", "rL");
        this.combosLevel2_2_2 = Strings("rL_0.1", "rR_01.", "rR");
        this.combosLevel2_2_all = Arrays(this.combosLevel2_2_1, this.combosLevel2_2_2);
        this.combosLevel2_3_1 = Strings("sR_0.1", "sR_0.1", "sL");
        this.combosLevel2_3_2 = Strings("sL_0.1", "sL_0.1", "sR");
        this.combosLevel2_3_all = Arrays(this.combosLevel2_3_1, this.combosLevel2_3_2);
        this.combosLevel3_1 = Strings("nR_0.1", "nR_0.1", "nR");
        this.combosLevel3_2 = Strings("nL_0.1", "nL_0.1", "nL");
        this.combosLevel3_all = Arrays(this.combosLevel3_1, this.combosLevel3_2);
        this.combosLevel3_2_1 = Strings("rR_0.1", "rR_01.", "rL");
        this.combosLevel3_2_2 = Strings("rL_0.1", "rR_01.", "rR");
        this.combosLevel3_2_all = Arrays(this.combosLevel3_2_1, this.combosLevel3_2_2);
        this.combosLevel3_3_1 = Strings("sR_0.1", "sR_0.1", "rL_01.", "sL");
        this.combosLevel3_3_2 = Strings("sL_0.1", "sL_0.1", "rR_01.", "sR");
        this.combosLevel3_3_all = Arrays(this.combosLevel3_3_1, this.combosLevel3_3_2);
        this.combosLevel4_1 = Strings("nR_0.1", "nR_0.1", "sR");
        this.combosLevel4_2 = Strings("nL_0.1", "nL_0.1", "sL");
        this.combosLevel4_all = Arrays(this.combosLevel4_1, this.combosLevel4_2);
        this.combosLevel4_2_1 = Strings("rR_0.1", "rR_0.1", "rL_0.1", "rL");
        this.combosLevel4_2_2 = Strings("rL_0.1", "rL_0.1", "rR_0.1", "rR");
        this.combosLevel4_2_all = Arrays(this.combosLevel4_2_1, this.combosLevel4_2_2);
        this.combosLevel4_3_1 = Strings("sR_0.1", "sR_0.1", "sL_01.", "sL");
        this.combosLevel4_3_2 = Strings("sL_0.1", "sL_0.1", "sR_01.", "sR");
        this.combosLevel4_3_all = Arrays(this.combosLevel4_3_1, this.combosLevel4_3_2);
        this.combosLevel5_1 = Strings("nR_0.1", "nR_0.1", "sR");
        this.combosLevel5_2 = Strings("nL_0.1", "rL_0.1", "sL");
        this.combosLevel5_all = Arrays(this.combosLevel5_1, this.combosLevel5_2);
        this.combosLevel5_2_1 = Strings("rR_0.1", "rR_01.", "rL_0.1", "rL");
        this.combosLevel5_2_2 = Strings("rL_0.1", "rR_01.", "rR_0.1", "rL");
        this.combosLevel5_2_all = Arrays(this.combosLevel5_2_1, this.combosLevel5_2_2);
        this.combosLevel5_3_1 = Strings("sR_0.1", "sR_0.1", "sL_0.1", "rL");
        this.combosLevel5_3_2 = Strings("sL_0.1", "sL_0.1", "sR_0.1", "rR");
        this.combosLevel5_3_all = Arrays(this.combosLevel5_3_1, this.combosLevel5_3_2);
        this.combosLevel6_1_1 = Strings("nR_0.1", "nR_0.1", "sR");
        this.combosLevel6_1_2 = Strings("nL_0.1", "nL_0.1", "sL");
        this.combosLevel6_all = Arrays(this.combosLevel6_1_1, this.combosLevel6_1_2);
        this.combosLevel6_2_1 = Strings("rR_0.1", "rR_01.", "rL_0.1", "rL");
        this.combosLevel6_2_2 = Strings("rL_0.1", "rR_01.", "rL_0.1", "rR");
        this.combosLevel6_2_all = Arrays(this.combosLevel6_2_1, this.combosLevel6_2_2);
        this.combosLevel6_3_1 = Strings("sR_0.1", "sR_0.1", "sL_0.1", "sL");
        this.combosLevel6_3_2 = Strings("sL_0.1", "sL_0.1", "sR_0.1", "sR");
        this.combosLevel6_3_all = Arrays(this.combosLevel6_3_1, this.combosLevel6_3_2);
        // getComboSequence reads slot p - 1 for power level p, capped at slot 17. Levels 1 to 6
        // therefore draw from level 1 sets, 7 to 9 from level 2, 10 to 15 from level 3, and 16 and
        // above from level 4.
        this.allComboArrays_array = Arrays(
            this.combosLevel1_all, this.combosLevel1_2_all, this.combosLevel1_3_all,
            this.combosLevel1_all, this.combosLevel1_2_all, this.combosLevel1_3_all,
            this.combosLevel2_all, this.combosLevel2_2_all, this.combosLevel2_3_all,
            this.combosLevel3_all, this.combosLevel3_2_all, this.combosLevel3_3_all,
            this.combosLevel3_all, this.combosLevel3_2_all, this.combosLevel3_3_all,
            this.combosLevel4_all, this.combosLevel4_2_all, this.combosLevel4_3_all,
            this.combosLevel4_all, this.combosLevel4_2_all, this.combosLevel4_3_all,
            this.combosLevel4_all, this.combosLevel4_2_all, this.combosLevel4_3_all,
            this.combosLevel4_all, this.combosLevel4_2_all, this.combosLevel4_3_all,
            this.combosLevel4_all, this.combosLevel4_2_all, this.combosLevel4_3_all,
            this.combosLevel4_all, this.combosLevel4_2_all, this.combosLevel4_3_all,
            this.combosLevel4_all, this.combosLevel4_2_all, this.combosLevel4_3_all,
            this.combosLevel4_all, this.combosLevel4_2_all, this.combosLevel4_3_all,
            this.combosLevel4_all, this.combosLevel4_2_all, this.combosLevel4_3_all,
            this.combosLevel4_all, this.combosLevel4_2_all, this.combosLevel4_3_all,
            this.combosLevel4_all, this.combosLevel4_2_all, this.combosLevel4_3_all);
        // These six sequences are shared by reference among combosLevel7, combosLevel8 and
        // combosLevel9, so a change to one of them shows up in all three.
        this.combosLevel7_1 = Strings("sL_0.1", "sL_0.2", "nR");
        this.combosLevel7_2 = Strings("nL_0.1", "nL_0.1", "nL_0.1", "sR");
        this.combosLevel7_3 = Strings("rR_0.1", "rR_0.2", "nL");
        this.combosLevel7_4 = Strings("sR_0.1", "sR_0.2", "nL");
        this.combosLevel7_5 = Strings("nR_0.1", "nR_0.1", "nR_0.1", "sL");
        this.combosLevel7_6 = Strings("rL_0.1", "rL_0.2", "nR");
        this.combosLevel7 = Arrays(this.combosLevel7_1, this.combosLevel7_2, this.combosLevel7_3, this.combosLevel7_4, this.combosLevel7_5, this.combosLevel7_6);
        this.combosLevel8 = Arrays(this.combosLevel7_1, this.combosLevel7_2, this.combosLevel7_3, this.combosLevel7_4, this.combosLevel7_5, this.combosLevel7_6);
        this.combosLevel9 = Arrays(this.combosLevel7_1, this.combosLevel7_2, this.combosLevel7_3, this.combosLevel7_4, this.combosLevel7_5, this.combosLevel7_6);
        this.combosLevel10_1 = Strings("sL_0.1", "sL_0.2", "rR");
        this.combosLevel10_2 = Strings("nL_0.1", "nL_0.1", "nL_0.1", "sR");
        this.combosLevel10_3 = Strings("rR_0.1", "rR_0.2", "sL");
        this.combosLevel10_4 = Strings("sR_0.1", "sR_0.2", "rL");
        this.combosLevel10_5 = Strings("nR_0.1", "nR_0.1", "nR_0.1", "sL");
        this.combosLevel10_6 = Strings("rL_0.1", "rL_0.2", "sR");
        this.combosLevel10 = Arrays(this.combosLevel10_1, this.combosLevel10_2, this.combosLevel10_3, this.combosLevel10_4, this.combosLevel10_5, this.combosLevel10_6);
        this.tCL1_1 = Strings("BL_1.0", "BR_1.0", "TL_9.9");
        this.tCL1_2 = Strings("TL_1.0", "TR_1.0", "BR_1.0", "BL_9.9");
        this.tCL1_3 = Strings("TL_1.0", "BR_1.0", "TL_9.9");
        this.tCL1_4 = Strings("TL_1.0", "TR_1.0", "BR_9.9");
        this.tCL1_5 = Strings("TR_1.0", "TL_1.0", "BL_9.9");
        this.tCL1_6 = Strings("BL_1.0", "TL_0.7", "BR_9.9");
        this.tCL1_7 = Strings("BR_1.0", "TR_1.0", "TL_9.9");
        this.tCL1_8 = Strings("TR_1.0", "BR_1.0", "BL_9.9");
        this.tCL1_9 = Strings("TR_1.0", "TL_1.0", "TR_9.9");
        this.tCL1_10 = Strings("TL_1.0", "TR_1.0", "BR_9.9");
        this.tCL1 = Arrays(this.tCL1_1, this.tCL1_2, this.tCL1_3, this.tCL1_4, this.tCL1_5, this.tCL1_6, this.tCL1_7, this.tCL1_8, this.tCL1_9, this.tCL1_10);
        this.tCL2_1 = Strings("BL_0.7", "BR_0.5", "TR_0.3", "TL_9.9");
        this.tCL2_2 = Strings("TL_0.7", "TR_0.5", "BR_0.3", "BL_9.9");
        this.tCL2_3 = Strings("TL_0.7", "BR_0.5", "TR_0.3", "BL_9.9");
        this.tCL2_4 = Strings("TR_0.7", "BL_0.5", "TL_0.7", "BR_9.9");
        this.tCL2_5 = Strings("TR_0.7", "BR_0.5", "TL_0.5", "BL_9.9");
        this.tCL2_6 = Strings("BL_0.7", "TR_0.5", "TL_0.5", "BR_9.9");
        this.tCL2_7 = Strings("BR_0.7", "BL_0.5", "TR_0.7", "TL_9.9");
        this.tCL2_8 = Strings("BR_0.7", "BL_0.5", "TL_0.7", "TR_9.9");
        this.tCL2_9 = Strings("TR_0.7", "TL_0.5", "BR_0.7", "BL_9.9");
        this.tCL2_10 = Strings("TR_0.7", "BR_0.5", "TL_0.7", "BL_9.9");
        this.tCL2_11 = Strings("TL_0.7", "BL_0.5", "TR_0.7", "BR_9.9");
        this.tCL2 = Arrays(this.tCL2_1, this.tCL2_2, this.tCL2_3, this.tCL2_4, this.tCL2_5, this.tCL2_6, this.tCL2_7, this.tCL2_8, this.tCL2_9, this.tCL2_10, this.tCL2_11);
        this.tCL3_1 = Strings("BL_0.7", "BR_0.5", "TR_0.3", "TL_9.9");
        this.tCL3_2 = Strings("TL_0.3", "TR_0.5", "BL_0.3", "BR_9.9");
        this.tCL3_3 = Strings("BL_0.5", "TR_0.5", "BR_0.3", "BL_9.9");
        this.tCL3_4 = Strings("TL_0.5", "BL_0.5", "TR_0.3", "BR_9.9");
        this.tCL3_5 = Strings("TR_0.5", "BR_0.5", "TL_0.3", "BL_9.9");
        this.tCL3_6 = Strings("BL_0.5", "TR_0.5", "TL_0.3", "BR_9.9");
        this.tCL3_7 = Strings("BR_0.5", "BL_0.5", "TR_0.3", "TL_9.9");
        this.tCL3_8 = Strings("BR_0.5", "BL_0.5", "TR_0.3", "TL_9.9");
        this.tCL3_9 = Strings("BR_0.5", "BL_0.4", "TL_0.5", "TR_9.9");
        this.tCL3_10 = Strings("TR_0.5", "TL_0.4", "BR_0.5", "BL_9.9");
        this.tCL3_11 = Strings("TR_0.5", "BR_0.4", "TL_0.5", "BL_9.9");
        this.tCL3_12 = Strings("TL_0.5", "BL_0.4", "TR_0.5", "BR_9.9");
        this.tCL3 = Arrays(this.tCL3_1, this.tCL3_2, this.tCL3_3, this.tCL3_4, this.tCL3_5, this.tCL3_6, this.tCL3_8, this.tCL3_9, this.tCL3_10, this.tCL3_11, this.tCL3_12);
        // The same set fills all three slots, so getComboSequenceTentacle returns a tCL1 sequence
        // for power levels 0, 1 and 2 alike.
        this.alltentaclesComboArrays_array = Arrays(this.tCL1, this.tCL1, this.tCL1);
    }
    
    /// <summary>
    /// Turns the params string array into a UnityScript Array through that type's conversion from
    /// System.Array. This lets each sequence be written as a single call.
    /// </summary>
    private static UnityScript.Lang.Array Strings(params string[] items)
    {
        return ((UnityScript.Lang.Array) ((System.Array) items));
    }
    
    /// <summary>
    /// Does the same wrapping for sets. Elements read back from the result are typed as object, so
    /// callers coerce them to UnityScript.Lang.Array before indexing into them.
    /// </summary>
    private static UnityScript.Lang.Array Arrays(params UnityScript.Lang.Array[] items)
    {
        return ((UnityScript.Lang.Array) ((System.Array) items));
    }
    
    /// <summary>
    /// Unity calls this once before the first frame. The constructor has already built every table,
    /// so nothing is set up here.
    /// </summary>
    public virtual void Start()
    {
    }
    
    /// <summary>
    /// Returns a list of float spots, one per combo, spread over a range of comboNumCapTentacle.
    /// Each spot falls near the start of its own equal fragment of that range.
    /// </summary>
    public virtual UnityScript.Lang.Array setComboPointsTentacle(int comboNumCapTentacle)
    {
        UnityScript.Lang.Array spaceBetweenCombosPointsList_array = new UnityScript.Lang.Array();
        // The int division already drops the remainder, so Floor changes nothing. For example, a
        // cap of 40 with a length of 4 gives 10.
        int totalPoints = ((int) UnityEngine.Mathf.Floor((float) (comboNumCapTentacle / this.maxComboLenghtTentacle)));
        // totalPoints / 2 is also int division, so Ceil cannot round up: 5 / 2 gives 2. The float
        // Range includes both ends and the int cast truncates the result. With totalPoints 10, the
        // count is 5 to 9, and 10 only on an exact draw of 10.0.
        int numOfCombos = ((int) UnityEngine.Random.Range(((float) UnityEngine.Mathf.Ceil(((float) (totalPoints / 2)))), ((float) totalPoints)));
        // The count is zero when the cap is small. With a cap of 7 and a length of 4, totalPoints
        // is 1, the range is 0 to 1, and the result truncates to 0 almost always. Forcing a count
        // of 1 keeps the division below from dividing by zero.
        if (numOfCombos == 0)
        {
            numOfCombos = 1;
        }
        // This is int division, so any remainder is dropped. A cap of 40 split into 5 combos gives
        // fragments of 8.
        float fragmentSize = ((float) UnityEngine.Mathf.Floor(((float) (comboNumCapTentacle / numOfCombos))));
        {
            for (int i = 0; i < numOfCombos; i++)
            {
                // from is the fragment start, i * fragmentSize. to is the fragment end minus
                // maxComboLenghtTentacle. With fragment 8 and length 4, i = 0 draws from [0, 4]
                // and i = 1 from [8, 12], so each spot leaves at least 4 before the next fragment.
                float from = ((float) ((fragmentSize * (i + 1)) - fragmentSize));
                float to = ((float) ((fragmentSize * (i + 1)) - this.maxComboLenghtTentacle));
                // Rounding gives whole-number spots, but they are stored as floats in the list.
                float spot = UnityEngine.Mathf.Round(UnityEngine.Random.Range(from, to));
                spaceBetweenCombosPointsList_array.Push(spot);
            }
        }
        return spaceBetweenCombosPointsList_array;
    }
    
    /// <summary>
    /// Returns one tentacle sequence, typed as object, drawn at random from the set chosen by
    /// powerLevel.
    /// </summary>
    public virtual object getComboSequenceTentacle(int powerLevel)
    {
        UnityScript.Lang.Array powerLevelArray = null;
        if ((powerLevel < 3))
        {
            // Power levels 0, 1 and 2 index the table directly. Any level of 3 or above falls back
            // to slot 0.
            powerLevelArray = ((UnityScript.Lang.Array) (Boo.Lang.Runtime.RuntimeServices.Coerce(this.alltentaclesComboArrays_array[powerLevel], typeof(UnityScript.Lang.Array))));
        }
        else
        {
            powerLevelArray = ((UnityScript.Lang.Array) (Boo.Lang.Runtime.RuntimeServices.Coerce(this.alltentaclesComboArrays_array[0], typeof(UnityScript.Lang.Array))));
        }
        // The int overload of Random.Range excludes its max, so the index runs from 0 to length -
        // 1. With 10 sequences in tCL1, the index is 0 to 9.
        return powerLevelArray[((System.Int32) (Boo.Lang.Runtime.RuntimeServices.Coerce(UnityEngine.Random.Range(0, powerLevelArray.length), typeof(System.Int32))))];
    }
    
    /// <summary>
    /// Same spot layout as setComboPointsTentacle, except that the combo count is cap / 6 with no
    /// random spread, and the room kept at each fragment's end comes from maxComboLength.
    /// </summary>
    public virtual UnityScript.Lang.Array setComboPoints(int comboNumCap)
    {
        UnityScript.Lang.Array spaceBetweenCombosPointsList_array = new UnityScript.Lang.Array();
        // Int division by a fixed 6: a cap of 60 gives 10, and 63 also gives 10.
        int totalPoints = ((int) UnityEngine.Mathf.Floor(((float) (comboNumCap / 6))));
        // Both ends of the range are totalPoints, so the draw returns totalPoints and numOfCombos
        // always equals it. It is held as a float.
        float numOfCombos = ((float) UnityEngine.Mathf.Round(UnityEngine.Random.Range(UnityEngine.Mathf.Round(((float) totalPoints)), ((float) totalPoints))));
        // Because numOfCombos is a float, this division is float division. A cap of 63 with 10
        // combos gives 6.3, which Floor turns into 6. With a cap below 6 the count is 0, the
        // division gives Infinity instead of throwing, and the loop below does not run, so an
        // empty list is returned.
        float fragmentSize = ((float) UnityEngine.Mathf.Floor(((float) (comboNumCap / numOfCombos))));
        {
            // The int counter is compared with the float count, so the loop runs exactly
            // totalPoints times.
            for (int i = 0; i < numOfCombos; i++)
            {
                float from = ((float) ((fragmentSize * (i + 1)) - fragmentSize));
                // With fragment 6 and maxComboLength 4, i = 0 draws from [0, 2] and i = 9 from
                // [54, 56].
                float to = ((float) ((fragmentSize * (i + 1)) - this.maxComboLength));
                float spot = ((float) UnityEngine.Mathf.Round(UnityEngine.Random.Range(from, to)));
                spaceBetweenCombosPointsList_array.Push(spot);
            }
        }
        return spaceBetweenCombosPointsList_array;
    }
    
    /// <summary>
    /// Returns one plain sequence, typed as object, drawn at random from the two-sequence set that
    /// powerLevel selects.
    /// </summary>
    public virtual object getComboSequence(int powerLevel)
    {
        UnityScript.Lang.Array powerLevelArray = null;
        // powerLevel is expected to be at least 1 so that powerLevel - 1 is a valid slot. Level 1
        // reads slot 0, level 17 reads slot 16, and every level from 18 upward reads slot 17.
        if ((powerLevel < 18))
        {
            powerLevelArray = ((UnityScript.Lang.Array) (Boo.Lang.Runtime.RuntimeServices.Coerce(this.allComboArrays_array[(powerLevel - 1)], typeof(UnityScript.Lang.Array))));
        }
        else
        {
            powerLevelArray = ((UnityScript.Lang.Array) (Boo.Lang.Runtime.RuntimeServices.Coerce(this.allComboArrays_array[17], typeof(UnityScript.Lang.Array))));
        }
        // Each set reached here holds two sequences, so the exclusive-max int Range returns index
        // 0 or 1 with equal odds.
        return powerLevelArray[((System.Int32) (Boo.Lang.Runtime.RuntimeServices.Coerce(UnityEngine.Random.Range(0, powerLevelArray.length), typeof(System.Int32))))];
    }
}
