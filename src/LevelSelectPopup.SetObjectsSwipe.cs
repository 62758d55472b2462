/*
 * Fills the three stage cards of the level select popup for a swipe and then starts the ShowSwipe
 * coroutine for the given side. item1 shows stage index startFromStage, item2 the index before it,
 * and item3 the one before that. Each filled card runs the same steps: restore its y position,
 * read the challenge rules, set its titles, pick a skull or head icon, set its medal, completion
 * and lock state, and then color it from the area data returned by GetAreaColor. The area results
 * pass through the shared fields tempArray, backgroundControllNum, backgroundAreaNumber,
 * showNightmareIcons_bol and showCosmicIcon_bol, which each card overwrites in turn. A card whose
 * index would be negative is moved to y = -5 instead of being filled.
 */
using UnityEngine;

public partial class LevelSelectPopup : MonoBehaviour
{
    /// <summary>
    /// startFromStage is a zero-based stage index, and the titles show it plus one. After the call,
    /// the shared area fields hold the values of the lowest card filled: item1 for startFromStage
    /// 0, item2 for 1, and item3 for 2 or more. side is passed on to ShowSwipe unchanged.
    /// </summary>
    public virtual void SetObjectsSwipe(int startFromStage, string side)
    {
        print((("setting objects SWIPE:" + startFromStage) + " SIDE: ") + side);
        // Only element 8 of the rules array is read in this method, and it becomes the card's
        // substage count.
        UnityScript.Lang.Array stageRules = ChallengeManager.GetChallengeRules(startFromStage);
        // Only the first medal icon in this array is used here, for every card that gets a medal
        // sprite.
        Sprite[] medalIcons = ChallengeManager.challengeMedalsIcons_SpriteArr;
        int substageCount;
        bool isMiniboss;
        UnityScript.Lang.Array prevStageRules;
        int prevSubstageCount;
        bool prevIsMiniboss;
        UnityScript.Lang.Array secondPrevStageRules;
        int secondPrevSubstageCount;
        bool secondPrevIsMiniboss;
        SpriteRenderer spriteRenderer;
        Color color;
        Color stageColor;

        // The y position is reset from item1LocalPos on every call. Only y is written, so x and z
        // keep their current values.
        Vector3 item1Position = item1.transform.localPosition;
        item1Position.y = item1LocalPos.y;
        item1.transform.localPosition = item1Position;
        // This substage count later becomes the collect count text, substageCount × 6, so a stage
        // with 4 substages shows 24.
        substageCount = System.Convert.ToInt32(stageRules[8]);
        print((("substagesnumber1:" + substageCount) + " stage:") + startFromStage);
        ((TextMesh) i1_Title_go.GetComponent(typeof(TextMesh))).text = (stage_str + " ") + (startFromStage + 1);
        ((TextMesh) i1_Title2_go.GetComponent(typeof(TextMesh))).text = (stage_str + " ") + (startFromStage + 1);
        // The slot number 1 and the one-based stage number go to unlockIcoCheck. The branch below
        // reads i1_unlockCatIco.activeSelf right after this, so this call has to come before it.
        unlockIcoCheck(1, startFromStage + 1);
        SpriteRenderer skull1Renderer = (SpriteRenderer) i1_skull.GetComponent(typeof(SpriteRenderer));
        if (i1_unlockCatIco.activeSelf)
        {
            i1_skull.SetActive(true);
            i1_HeadIcons[0].SetActive(false);
            // Only r, g and b are copied into the renderer's color, so its current alpha stays as
            // it was. Every tint in this method uses the same pattern.
            color = skull1Renderer.color;
            color.r = skullColorBoss.r;
            color.g = skullColorBoss.g;
            color.b = skullColorBoss.b;
            skull1Renderer.color = color;
        }
        else if ((startFromStage + 1) > 108 && ((startFromStage + 1) % 9) == 0)
        {
            // Displayed stage numbers above 108 that divide by 9 get the boss skull. For example,
            // startFromStage 116 shows as 117 = 9 × 13 and gets it, but 108 itself does not,
            // because the test is strict.
            i1_skull.SetActive(true);
            color = skull1Renderer.color;
            color.r = skullColorBoss.r;
            color.g = skullColorBoss.g;
            color.b = skullColorBoss.b;
            skull1Renderer.color = color;
            i1_HeadIcons[0].SetActive(false);
        }
        else
        {
            // When neither boss case applies, the head icon is shown in place of the skull.
            i1_skull.SetActive(false);
            i1_HeadIcons[0].SetActive(true);
        }
        // The miniboss test runs after the boss branches and wins over them. A stage that passes
        // it shows the skull in the miniboss color, even if the skull was already given the boss
        // color above.
        isMiniboss = CheckForMiniboss(startFromStage + 1);
        if (isMiniboss)
        {
            color = skull1Renderer.color;
            color.r = skullColorMiniboss.r;
            color.g = skullColorMiniboss.g;
            color.b = skullColorMiniboss.b;
            skull1Renderer.color = color;
            i1_skull.SetActive(true);
            i1_HeadIcons[0].SetActive(false);
        }
        // item1 always gets medalIcons[0]. item2 and item3 set their medal sprite only inside
        // their own stage checks further down.
        SpriteRenderer medal1Renderer = (SpriteRenderer) i1_medalFront.GetComponent(typeof(SpriteRenderer));
        medal1Renderer.sprite = medalIcons[0];
        // A card counts as completed only when its index is below currBiggestCompleatedStage.
        // Otherwise the medal is tinted black and the collect count is shown in place of the
        // completed info.
        if (startFromStage >= currBiggestCompleatedStage)
        {
            i1_compleatedInfo.SetActive(false);
            i1_collectNum_go.SetActive(true);
            color = medal1Renderer.color;
            color.r = 0;
            color.g = 0;
            color.b = 0;
            medal1Renderer.color = color;
        }
        else
        {
            color = medal1Renderer.color;
            color.r = 1;
            color.g = 1;
            color.b = 1;
            medal1Renderer.color = color;
            i1_compleatedInfo.SetActive(true);
            i1_collectNum_go.SetActive(false);
        }
        // The lock test is strict, unlike the completion test above, so the index equal to
        // currBiggestCompleatedStage is the one card that is open but not completed. With
        // currBiggestCompleatedStage 5, index 4 is completed, index 5 is open but not completed,
        // and index 6 is locked with its BoxCollider2D disabled so it cannot be tapped.
        if (startFromStage > currBiggestCompleatedStage)
        {
            i1_lock.SetActive(true);
            ((BoxCollider2D) item1.GetComponent(typeof(BoxCollider2D))).enabled = false;
        }
        else
        {
            i1_lock.SetActive(false);
            ((BoxCollider2D) item1.GetComponent(typeof(BoxCollider2D))).enabled = true;
        }
        ((TextMesh) i1_collectNum_go.GetComponent(typeof(TextMesh))).text = string.Empty + (substageCount * 6);
        // GetAreaColor returns four values, read by position. Element 0 indexes the head icon,
        // stage color, description, glow and background arrays; element 1 is the area number;
        // element 2 turns on the nightmare icons; and element 3 turns on the cosmic icon.
        tempArray = GetAreaColor(startFromStage);
        backgroundControllNum = System.Convert.ToInt32(tempArray[0]);
        backgroundAreaNumber = System.Convert.ToInt32(tempArray[1]);
        showNightmareIcons_bol = System.Convert.ToBoolean(tempArray[2]);
        showCosmicIcon_bol = System.Convert.ToBoolean(tempArray[3]);
        i1_cosmic.SetActive(showCosmicIcon_bol);
        // The nightmare flag chooses which head icon array backgroundControllNum indexes into, and
        // it also shows or hides the nightmare marker.
        if (showNightmareIcons_bol)
        {
            i1_nightmare.SetActive(true);
            ((SpriteRenderer) i1_HeadIcons[0].GetComponent(typeof(SpriteRenderer))).sprite = headNightmareIcons_spra[backgroundControllNum];
        }
        else
        {
            i1_nightmare.SetActive(false);
            ((SpriteRenderer) i1_HeadIcons[0].GetComponent(typeof(SpriteRenderer))).sprite = headIcons_spra[backgroundControllNum];
        }
        // The head color, both substage backgrounds and the crystal all receive this same area
        // color.
        stageColor = stageColors[backgroundControllNum];
        spriteRenderer = (SpriteRenderer) i1_HeadColors[0].GetComponent(typeof(SpriteRenderer));
        color = spriteRenderer.color;
        color.r = stageColor.r;
        color.g = stageColor.g;
        color.b = stageColor.b;
        spriteRenderer.color = color;
        spriteRenderer = (SpriteRenderer) i1_substageBg.GetComponent(typeof(SpriteRenderer));
        color = spriteRenderer.color;
        color.r = stageColor.r;
        color.g = stageColor.g;
        color.b = stageColor.b;
        spriteRenderer.color = color;
        spriteRenderer = (SpriteRenderer) i1_substageBg2.GetComponent(typeof(SpriteRenderer));
        color = spriteRenderer.color;
        color.r = stageColor.r;
        color.g = stageColor.g;
        color.b = stageColor.b;
        spriteRenderer.color = color;
        spriteRenderer = (SpriteRenderer) i1_crystal.GetComponent(typeof(SpriteRenderer));
        color = spriteRenderer.color;
        color.r = stageColor.r;
        color.g = stageColor.g;
        color.b = stageColor.b;
        spriteRenderer.color = color;
        ((TextMesh) i1_descTxt.GetComponent(typeof(TextMesh))).text = levelDescriptions[backgroundControllNum];
        // The big glow and the big background follow only item1's area; item2 and item3 never
        // change them.
        Color glowColor = glowColors_cola[backgroundControllNum];
        spriteRenderer = (SpriteRenderer) bigGlow_go.GetComponent(typeof(SpriteRenderer));
        color = spriteRenderer.color;
        color.r = glowColor.r;
        color.g = glowColor.g;
        color.b = glowColor.b;
        spriteRenderer.color = color;
        Color bgColor = bgColors_cola[backgroundControllNum];
        spriteRenderer = (SpriteRenderer) bigBg_go.GetComponent(typeof(SpriteRenderer));
        color = spriteRenderer.color;
        color.r = bgColor.r;
        color.g = bgColor.g;
        color.b = bgColor.b;
        spriteRenderer.color = color;

        // item2 is filled only when startFromStage is at least 1. At 0, the else branch parks it
        // off-screen instead.
        if ((startFromStage - 1) >= 0)
        {
            // Restoring y from item2LocalPos brings the card back into view after a call that
            // parked it at y = -5.
            Vector3 item2Position = item2.transform.localPosition;
            item2Position.y = item2LocalPos.y;
            item2.transform.localPosition = item2Position;
            prevStageRules = ChallengeManager.GetChallengeRules(startFromStage - 1);
            prevSubstageCount = System.Convert.ToInt32(prevStageRules[8]);
            ((TextMesh) i2_Title_go.GetComponent(typeof(TextMesh))).text = (stage_str + " ") + startFromStage;
            ((TextMesh) i2_Title2_go.GetComponent(typeof(TextMesh))).text = (stage_str + " ") + startFromStage;
            // item2's index is startFromStage - 1, so the one-based number used for its titles,
            // unlockIcoCheck, the boss test and CheckForMiniboss is startFromStage itself.
            unlockIcoCheck(2, startFromStage);
            SpriteRenderer skull2Renderer = (SpriteRenderer) i2_skull.GetComponent(typeof(SpriteRenderer));
            if (i2_unlockCatIco.activeSelf)
            {
                i2_skull.SetActive(true);
                i2_HeadIcons[0].SetActive(false);
                color = skull2Renderer.color;
                color.r = skullColorBoss.r;
                color.g = skullColorBoss.g;
                color.b = skullColorBoss.b;
                skull2Renderer.color = color;
            }
            else if (startFromStage > 108 && (startFromStage % 9) == 0)
            {
                // This is the same boss rule, applied to item2's one-based number: startFromStage
                // 117 gives item2 the number 117 and a boss skull.
                i2_skull.SetActive(true);
                i2_HeadIcons[0].SetActive(false);
                color = skull2Renderer.color;
                color.r = skullColorBoss.r;
                color.g = skullColorBoss.g;
                color.b = skullColorBoss.b;
                skull2Renderer.color = color;
            }
            else
            {
                i2_skull.SetActive(false);
                i2_HeadIcons[0].SetActive(true);
            }
            // As with item1, this miniboss check runs after the boss branches and overrides both
            // the skull color and the skull's visibility.
            prevIsMiniboss = CheckForMiniboss(startFromStage);
            if (prevIsMiniboss)
            {
                color = skull2Renderer.color;
                color.r = skullColorMiniboss.r;
                color.g = skullColorMiniboss.g;
                color.b = skullColorMiniboss.b;
                skull2Renderer.color = color;
                i2_skull.SetActive(true);
                i2_HeadIcons[0].SetActive(false);
            }
            SpriteRenderer medal2Renderer = (SpriteRenderer) i2_medalFront.GetComponent(typeof(SpriteRenderer));
            // The completion and lock tests compare the zero-based index startFromStage - 1 with
            // currBiggestCompleatedStage, using the same rules as item1.
            if ((startFromStage - 1) >= currBiggestCompleatedStage)
            {
                i2_compleatedInfo.SetActive(false);
                i2_collectNum_go.SetActive(true);
                color = medal2Renderer.color;
                color.r = 0;
                color.g = 0;
                color.b = 0;
                medal2Renderer.color = color;
            }
            else
            {
                i2_compleatedInfo.SetActive(true);
                i2_collectNum_go.SetActive(false);
                color = medal2Renderer.color;
                color.r = 1;
                color.g = 1;
                color.b = 1;
                medal2Renderer.color = color;
            }
            if ((startFromStage - 1) > currBiggestCompleatedStage)
            {
                i2_lock.SetActive(true);
                ((BoxCollider2D) item2.GetComponent(typeof(BoxCollider2D))).enabled = false;
            }
            else
            {
                i2_lock.SetActive(false);
                ((BoxCollider2D) item2.GetComponent(typeof(BoxCollider2D))).enabled = true;
            }
            if (startFromStage > 0)
                medal2Renderer.sprite = medalIcons[0];
            ((TextMesh) i2_collectNum_go.GetComponent(typeof(TextMesh))).text = string.Empty + (prevSubstageCount * 6);
            // This overwrites the shared area fields that item1 set. Each card reads them right
            // after they are assigned, so each card still gets its own area.
            tempArray = GetAreaColor(startFromStage - 1);
            backgroundControllNum = System.Convert.ToInt32(tempArray[0]);
            backgroundAreaNumber = System.Convert.ToInt32(tempArray[1]);
            showNightmareIcons_bol = System.Convert.ToBoolean(tempArray[2]);
            showCosmicIcon_bol = System.Convert.ToBoolean(tempArray[3]);
            i2_cosmic.SetActive(showCosmicIcon_bol);
            if (showNightmareIcons_bol)
            {
                i2_nightmare.SetActive(true);
                ((SpriteRenderer) i2_HeadIcons[0].GetComponent(typeof(SpriteRenderer))).sprite = headNightmareIcons_spra[backgroundControllNum];
            }
            else
            {
                i2_nightmare.SetActive(false);
                ((SpriteRenderer) i2_HeadIcons[0].GetComponent(typeof(SpriteRenderer))).sprite = headIcons_spra[backgroundControllNum];
            }
            stageColor = stageColors[backgroundControllNum];
            spriteRenderer = (SpriteRenderer) i2_HeadColors[0].GetComponent(typeof(SpriteRenderer));
            color = spriteRenderer.color;
            color.r = stageColor.r;
            color.g = stageColor.g;
            color.b = stageColor.b;
            spriteRenderer.color = color;
            spriteRenderer = (SpriteRenderer) i2_substageBg.GetComponent(typeof(SpriteRenderer));
            color = spriteRenderer.color;
            color.r = stageColor.r;
            color.g = stageColor.g;
            color.b = stageColor.b;
            spriteRenderer.color = color;
            spriteRenderer = (SpriteRenderer) i2_substageBg2.GetComponent(typeof(SpriteRenderer));
            color = spriteRenderer.color;
            color.r = stageColor.r;
            color.g = stageColor.g;
            color.b = stageColor.b;
            spriteRenderer.color = color;
            spriteRenderer = (SpriteRenderer) i2_crystal.GetComponent(typeof(SpriteRenderer));
            color = spriteRenderer.color;
            color.r = stageColor.r;
            color.g = stageColor.g;
            color.b = stageColor.b;
            spriteRenderer.color = color;
            ((TextMesh) i2_descTxt.GetComponent(typeof(TextMesh))).text = levelDescriptions[backgroundControllNum];
        }
        else
        {
            // When there is no earlier stage, item2 is moved to local y = -5 instead of being
            // filled, so its texts and colors are left as the previous call set them.
            Vector3 hiddenPosition = item2.transform.localPosition;
            hiddenPosition.y = -5;
            item2.transform.localPosition = hiddenPosition;
        }

        // item3 needs startFromStage to be at least 2. Its zero-based index is startFromStage - 2
        // and its displayed number is startFromStage - 1, so startFromStage 2 shows stage 1 at
        // index 0.
        if ((startFromStage - 2) >= 0)
        {
            Vector3 item3Position = item3.transform.localPosition;
            item3Position.y = item3LocalPos.y;
            item3.transform.localPosition = item3Position;
            secondPrevStageRules = ChallengeManager.GetChallengeRules(startFromStage - 2);
            secondPrevSubstageCount = System.Convert.ToInt32(secondPrevStageRules[8]);
            ((TextMesh) i3_Title_go.GetComponent(typeof(TextMesh))).text = (stage_str + " ") + (startFromStage - 1);
            ((TextMesh) i3_Title2_go.GetComponent(typeof(TextMesh))).text = (stage_str + " ") + (startFromStage - 1);
            // unlockIcoCheck gets slot 3 and the one-based number startFromStage - 1, and
            // i3_unlockCatIco is read right after.
            unlockIcoCheck(3, startFromStage - 1);
            SpriteRenderer skull3Renderer = (SpriteRenderer) i3_skull.GetComponent(typeof(SpriteRenderer));
            if (i3_unlockCatIco.activeSelf)
            {
                i3_skull.SetActive(true);
                color = skull3Renderer.color;
                color.r = skullColorBoss.r;
                color.g = skullColorBoss.g;
                color.b = skullColorBoss.b;
                skull3Renderer.color = color;
                i3_HeadIcons[0].SetActive(false);
            }
            else if ((startFromStage - 1) > 108 && (((startFromStage - 1) % 9) == 0))
            {
                // The boss rule is applied to startFromStage - 1 here: startFromStage 118 gives
                // 117, which passes.
                i3_skull.SetActive(true);
                color = skull3Renderer.color;
                color.r = skullColorBoss.r;
                color.g = skullColorBoss.g;
                color.b = skullColorBoss.b;
                skull3Renderer.color = color;
                i3_HeadIcons[0].SetActive(false);
            }
            else
            {
                i3_skull.SetActive(false);
                i3_HeadIcons[0].SetActive(true);
            }
            // The miniboss check again comes last, so it decides the final skull color and
            // visibility for item3.
            secondPrevIsMiniboss = CheckForMiniboss(startFromStage - 1);
            if (secondPrevIsMiniboss)
            {
                color = skull3Renderer.color;
                color.r = skullColorMiniboss.r;
                color.g = skullColorMiniboss.g;
                color.b = skullColorMiniboss.b;
                skull3Renderer.color = color;
                i3_skull.SetActive(true);
                i3_HeadIcons[0].SetActive(false);
            }
            SpriteRenderer medal3Renderer = (SpriteRenderer) i3_medalFront.GetComponent(typeof(SpriteRenderer));
            // Completion and lock for item3 use the zero-based index startFromStage - 2, with the
            // same strict and non-strict comparisons as the other cards.
            if ((startFromStage - 2) >= currBiggestCompleatedStage)
            {
                i3_compleatedInfo.SetActive(false);
                i3_collectNum_go.SetActive(true);
                color = medal3Renderer.color;
                color.r = 0;
                color.g = 0;
                color.b = 0;
                medal3Renderer.color = color;
            }
            else
            {
                i3_compleatedInfo.SetActive(true);
                i3_collectNum_go.SetActive(false);
                color = medal3Renderer.color;
                color.r = 1;
                color.g = 1;
                color.b = 1;
                medal3Renderer.color = color;
            }
            if ((startFromStage - 2) > currBiggestCompleatedStage)
            {
                i3_lock.SetActive(true);
                ((BoxCollider2D) item3.GetComponent(typeof(BoxCollider2D))).enabled = false;
            }
            else
            {
                i3_lock.SetActive(false);
                ((BoxCollider2D) item3.GetComponent(typeof(BoxCollider2D))).enabled = true;
            }
            if ((startFromStage - 1) > 0)
                medal3Renderer.sprite = medalIcons[0];
            ((TextMesh) i3_collectNum_go.GetComponent(typeof(TextMesh))).text = string.Empty + (secondPrevSubstageCount * 6);
            // The values stored here remain in the shared fields after the method returns, so
            // whenever item3 is shown its area is what remains.
            tempArray = GetAreaColor(startFromStage - 2);
            backgroundControllNum = System.Convert.ToInt32(tempArray[0]);
            backgroundAreaNumber = System.Convert.ToInt32(tempArray[1]);
            showNightmareIcons_bol = System.Convert.ToBoolean(tempArray[2]);
            showCosmicIcon_bol = System.Convert.ToBoolean(tempArray[3]);
            i3_cosmic.SetActive(showCosmicIcon_bol);
            if (showNightmareIcons_bol)
            {
                i3_nightmare.SetActive(true);
                ((SpriteRenderer) i3_HeadIcons[0].GetComponent(typeof(SpriteRenderer))).sprite = headNightmareIcons_spra[backgroundControllNum];
            }
            else
            {
                i3_nightmare.SetActive(false);
                ((SpriteRenderer) i3_HeadIcons[0].GetComponent(typeof(SpriteRenderer))).sprite = headIcons_spra[backgroundControllNum];
            }
            stageColor = stageColors[backgroundControllNum];
            spriteRenderer = (SpriteRenderer) i3_HeadColors[0].GetComponent(typeof(SpriteRenderer));
            color = spriteRenderer.color;
            color.r = stageColor.r;
            color.g = stageColor.g;
            color.b = stageColor.b;
            spriteRenderer.color = color;
            spriteRenderer = (SpriteRenderer) i3_substageBg.GetComponent(typeof(SpriteRenderer));
            color = spriteRenderer.color;
            color.r = stageColor.r;
            color.g = stageColor.g;
            color.b = stageColor.b;
            spriteRenderer.color = color;
            spriteRenderer = (SpriteRenderer) i3_substageBg2.GetComponent(typeof(SpriteRenderer));
            color = spriteRenderer.color;
            color.r = stageColor.r;
            color.g = stageColor.g;
            color.b = stageColor.b;
            spriteRenderer.color = color;
            spriteRenderer = (SpriteRenderer) i3_crystal.GetComponent(typeof(SpriteRenderer));
            color = spriteRenderer.color;
            color.r = stageColor.r;
            color.g = stageColor.g;
            color.b = stageColor.b;
            spriteRenderer.color = color;
            ((TextMesh) i3_descTxt.GetComponent(typeof(TextMesh))).text = levelDescriptions[backgroundControllNum];
        }
        else
        {
            // Like item2, item3 is parked at y = -5 when startFromStage is 0 or 1.
            Vector3 hiddenPosition = item3.transform.localPosition;
            hiddenPosition.y = -5;
            item3.transform.localPosition = hiddenPosition;
        }
        // The swipe coroutine starts only after all visible cards are filled, so it begins with
        // their new contents.
        StartCoroutine(ShowSwipe(side));
    }
}
