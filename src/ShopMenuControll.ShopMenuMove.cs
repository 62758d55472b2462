/*
 * Two coroutines move the menu view between the home screen and the shop screen in timed phases
 * built from sectionAnimTim1. ShopMenuMoveIn fades out the skill and shop buttons and the
 * experience info, hides the two info panels at once, waits one phase, then moves the menu holder
 * and masterCat over two phases before fading in the back button. ShopMenuMoveAway runs the same
 * steps in reverse, but brings buttons back only for a high enough playerCurrLevel. Both clear
 * swipePossible_bol and buttonsActive_bol first and set them again only at their end, so input
 * stays blocked for the whole transition. The WaitForSeconds yields only pause when the methods
 * run as Unity coroutines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class ShopMenuControll : MonoBehaviour
{
    public IEnumerator ShopMenuMoveIn()
    {
        // Input is locked before any animation starts, so a swipe or button press cannot start
        // another transition while this one is running.
        swipePossible_bol = false;
        audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
        buttonsActive_bol = false;
        //Disapperar buttons skill i shop
        //Disaperar txt skill i shop
        skillBtn_go.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1, skillBtn_go, 0);
        skillBtnTxt1_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1, skillBtnTxt1_go, 0);
        skillBtnTxt2_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1, skillBtnTxt2_go, 0);
        shopBtn_go.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1, shopBtn_go, 0);
        shopBtnTxt1_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1, shopBtnTxt1_go, 0);
        shopBtnTxt2_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1, shopBtnTxt2_go, 0);

        // The lock info hub is closed only if it is currently shown.
        if (lockHubInfo.activeSelf == true)
            HideLockInfoHub();

        // The vendor info panel is hidden at once, not faded. Color is a struct, so it is read,
        // its alpha changed and then written back.
        Color spriteCol1 = vendorInfoFish_go.GetComponent<SpriteRenderer>().color;
        spriteCol1.a = 0;
        vendorInfoFish_go.GetComponent<SpriteRenderer>().color = spriteCol1;
        // By default GetComponentsInChildren also returns the TextMesh on the object itself and
        // skips children on inactive objects, so those children keep their alpha.
        Component[] txtMeshChildren1 = vendorInfoFish_go.GetComponentsInChildren(typeof(TextMesh));
        int txtMeshOU1 = 0;
        while (txtMeshOU1 < txtMeshChildren1.Length)
        {
            Color txtMeshCol1 = ((TextMesh)txtMeshChildren1[txtMeshOU1]).color;
            txtMeshCol1.a = 0;
            ((TextMesh)txtMeshChildren1[txtMeshOU1]).color = txtMeshCol1;
            txtMeshOU1++;
        }

        // The skill info panel is hidden in the same way.
        Color spriteCol2 = skillInfoFish_go.GetComponent<SpriteRenderer>().color;
        spriteCol2.a = 0;
        skillInfoFish_go.GetComponent<SpriteRenderer>().color = spriteCol2;
        Component[] txtMeshChildren2 = skillInfoFish_go.GetComponentsInChildren(typeof(TextMesh));
        int txtMeshOU2 = 0;
        while (txtMeshOU2 < txtMeshChildren2.Length)
        {
            Color txtMeshCol2 = ((TextMesh)txtMeshChildren2[txtMeshOU2]).color;
            txtMeshCol2.a = 0;
            ((TextMesh)txtMeshChildren2[txtMeshOU2]).color = txtMeshCol2;
            txtMeshOU2++;
        }

        // The bottom menu slides down to local y -4.83 and keeps its x and z.
        bottomMenuHolder_holder.GetComponent<TransitionManager>().Movelocal1Transition(sectionAnimTim1, bottomMenuHolder_holder, new Vector3(bottomMenuHolder_holder.transform.localPosition.x, -4.83f, bottomMenuHolder_holder.transform.localPosition.z));

        // The Transform list includes expInfoHolder_holder itself. Every object with a
        // SpriteRenderer or a TextMesh needs a TransitionManager, or the GetComponent call returns
        // null and throws. An object that has both components gets both fades.
        Component[] change1 = expInfoHolder_holder.GetComponentsInChildren(typeof(Transform));
        int ou1 = 0;
        while (ou1 < change1.Length)
        {
            GameObject obj = ((Transform)change1[ou1]).gameObject;
            if (obj.GetComponent<SpriteRenderer>())
                obj.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1, obj, 0);
            if (obj.GetComponent<TextMesh>())
                obj.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1, obj, 0);
            ou1++;
        }
        // Waits one phase so the fades end before the view starts to move.
        yield return new WaitForSeconds(sectionAnimTim1);

        //Moure CAMERES
        MenuHolderMoving.GetComponent<TransitionManager>().Move1Transition(sectionAnimTim1 * 2, MenuHolderMoving, new Vector3(2.15f, MenuHolderMoving.transform.position.y, MenuHolderMoving.transform.position.z));
        // The move lasts twice the phase. For example, with sectionAnimTim1 = 0.5 the fade takes
        // 0.5 s and the move takes 1 s, so the back button starts to appear after about 1.5 s. The
        // holder target is a world x, while masterCat's target is a local x.
        masterCat_go.GetComponent<TransitionManager>().Movelocal1Transition(sectionAnimTim1 * 2, masterCat_go, new Vector3(-0.442f, masterCat_go.transform.localPosition.y, masterCat_go.transform.localPosition.z));
        yield return new WaitForSeconds(sectionAnimTim1 * 2);

        //activar back button txt i img
        backToHomeBtn_go.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1, backToHomeBtn_go, 1);
        // The collider is enabled only after the view has arrived, so the back button can be
        // clicked only on the shop screen.
        backToHomeBtn_go.GetComponent<BoxCollider2D>().enabled = true;
        // The tutorial callback runs after an extra 0.5 s, while input is still locked.
        if (skillTutCallbackOn_bol == true)
        {
            yield return new WaitForSeconds(0.5f);
            SetSkillTutCutsceneCallback(skillTutId);
        }
        buttonsActive_bol = true;
        swipePossible_bol = true;
    }

    /// <summary>
    /// Reverses ShopMenuMoveIn. It first fades out the back button, then moves the view back over
    /// two phases, then restores the buttons, the bottom menu, the experience info and the info
    /// panels.
    /// </summary>
    public IEnumerator ShopMenuMoveAway()
    {
        swipePossible_bol = false;
        audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
        buttonsActive_bol = false;
        //desactivar back button txt i img
        backToHomeBtn_go.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1, backToHomeBtn_go, 0);
        // The collider is disabled at once, while the fade is still running, so the back button
        // cannot fire this coroutine a second time.
        backToHomeBtn_go.GetComponent<BoxCollider2D>().enabled = false;
        //esperar que acabi l'anim
        yield return new WaitForSeconds(sectionAnimTim1);
        //retorn camares       
        MenuHolderMoving.GetComponent<TransitionManager>().Move1Transition(sectionAnimTim1 * 2, MenuHolderMoving, new Vector3(-1.987f, MenuHolderMoving.transform.position.y, MenuHolderMoving.transform.position.z));
        // The targets x -1.987 (world) and local x 0.21 are the positions this coroutine returns
        // the holder and masterCat to.
        masterCat_go.GetComponent<TransitionManager>().Movelocal1Transition(sectionAnimTim1 * 2, masterCat_go, new Vector3(0.21f, masterCat_go.transform.localPosition.y, masterCat_go.transform.localPosition.z));
        yield return new WaitForSeconds(sectionAnimTim1 * 2);

        //aparèixer buttons i shop buttons
        if (playerCurrLevel >= 2)
        {
            // The buttons come back according to level. The skill button needs level 2 or higher
            // and the shop button needs level 3 or higher. For example, at level 2 only the skill
            // button fades in and the shop button stays at alpha 0. At level 1 neither button
            // appears.
            skillBtn_go.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1, skillBtn_go, 1);
            skillBtnTxt1_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1, skillBtnTxt1_go, 1);
            skillBtnTxt2_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1, skillBtnTxt2_go, 1);
        }
        if (playerCurrLevel >= 3)
        {
            shopBtn_go.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1, shopBtn_go, 1);
            shopBtnTxt1_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1, shopBtnTxt1_go, 1);
            shopBtnTxt2_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1, shopBtnTxt2_go, 1);
        }
        // The bottom menu moves to topY rather than to a fixed y.
        bottomMenuHolder_holder.GetComponent<TransitionManager>().Movelocal1Transition(sectionAnimTim1, bottomMenuHolder_holder, new Vector3(bottomMenuHolder_holder.transform.localPosition.x, topY, bottomMenuHolder_holder.transform.localPosition.z));

        Component[] change1 = expInfoHolder_holder.GetComponentsInChildren(typeof(Transform));
        int ou1 = 0;
        while (ou1 < change1.Length)
        {
            GameObject obj = ((Transform)change1[ou1]).gameObject;
            if (obj.GetComponent<SpriteRenderer>())
                obj.GetComponent<TransitionManager>().Opacity1Transition(sectionAnimTim1, obj, 1);
            if (obj.GetComponent<TextMesh>())
                obj.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(sectionAnimTim1, obj, 1);
            ou1++;
        }
        // The info panels get alpha 1 at once, only after the fade-in phase has finished.
        yield return new WaitForSeconds(sectionAnimTim1);
        Color spriteCol1 = vendorInfoFish_go.GetComponent<SpriteRenderer>().color;
        spriteCol1.a = 1;
        vendorInfoFish_go.GetComponent<SpriteRenderer>().color = spriteCol1;
        Component[] txtMeshChildren1 = vendorInfoFish_go.GetComponentsInChildren(typeof(TextMesh));
        int txtMeshOU1 = 0;
        while (txtMeshOU1 < txtMeshChildren1.Length)
        {
            Color txtMeshCol1 = ((TextMesh)txtMeshChildren1[txtMeshOU1]).color;
            txtMeshCol1.a = 1;
            ((TextMesh)txtMeshChildren1[txtMeshOU1]).color = txtMeshCol1;
            txtMeshOU1++;
        }

        Color spriteCol2 = skillInfoFish_go.GetComponent<SpriteRenderer>().color;
        spriteCol2.a = 1;
        skillInfoFish_go.GetComponent<SpriteRenderer>().color = spriteCol2;
        Component[] txtMeshChildren2 = skillInfoFish_go.GetComponentsInChildren(typeof(TextMesh));
        int txtMeshOU2 = 0;
        while (txtMeshOU2 < txtMeshChildren2.Length)
        {
            Color txtMeshCol2 = ((TextMesh)txtMeshChildren2[txtMeshOU2]).color;
            txtMeshCol2.a = 1;
            ((TextMesh)txtMeshChildren2[txtMeshOU2]).color = txtMeshCol2;
            txtMeshOU2++;
        }

        // Input is unlocked only after every restore step above has run.
        buttonsActive_bol = true;
        swipePossible_bol = true;
    }
}
