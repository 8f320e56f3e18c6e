/*
 * Handles the dance-selection buttons. Each handler sets which extras are shown and picks an index
 * into both the dance and music tables. It then calls ChangeDance, which swaps both clips and
 * starts them together. Update moves the stage model up or down each frame and steers or removes
 * the two shadow copies.
 */
using UnityEngine;

public class ButtonManager : MonoBehaviour
{
    public Transform cxkStage;

    public GameObject ShadowMaster;
    GameObject leftShadow;
    GameObject rightShadow;


    bool isPlay;
    bool isCxk;
    bool isYingliu;

    int theNum;

    int count;


    // Update is called once per frame
    void Update()
    {

        // At 0.5 units per frame, the stage rises to 0.1 below this object's height while that
        // dance is active, and otherwise sinks to 20 below it.
        if (isCxk)
        {
            cxkStage.position = Vector3.MoveTowards(cxkStage.position, new Vector3(0, transform.position.y - 0.1f, 0), 0.5f);
        }
        else
        {
            cxkStage.position = Vector3.MoveTowards(cxkStage.position, new Vector3(0, transform.position.y - 20, 0), 0.5f);
        }

        if (isYingliu)
        {
            // Each copy drifts 0.009 units per frame toward half a unit left or right of the
            // source shadow's x, with y and z at zero.
            leftShadow.transform.position = Vector3.MoveTowards(leftShadow.transform.position, new Vector3(ShadowMaster.transform.position.x - 0.5f,0), 0.009f);
            rightShadow.transform.position = Vector3.MoveTowards(rightShadow.transform.position, new Vector3(ShadowMaster.transform.position.x + 0.5f, 0), 0.009f);
        }
        else
        {
            // Runs every frame while shadows are off, so copies made by Yingliu are removed as
            // soon as another dance is chosen.
            Destroy(leftShadow);
            Destroy(rightShadow);
        }
    }


    public void StartPlay()
    {
        if (isPlay)
        {
            DanceManager.instance.Play();
            AudioManager.instance.Play();
            isPlay = false;
        }
    }
    //记乐净土
    public void JiLeJingTu()
    {
        count = 0;

        isCxk = false;
        isYingliu = false;
        theNum = 0;
        ChangeDance(theNum);
    }
    //创造
    public void ChuangZao10()
    {
        count = 0;

        isCxk = false;
        isYingliu = false;
        theNum = 1;
        ChangeDance(theNum);
    }
    //猫叫
    public void Maojiao()
    {
        count = 0;

        isCxk = false;
        isYingliu = false;
        theNum = 2;
        ChangeDance(theNum);
    }
    //桃园
    public void Taoyuan()
    {
        count = 0;

        isCxk = false;
        isYingliu = false;
        theNum = 3;
        ChangeDance(theNum);
    }
    public void Honzhaoyuan()
    {
        count = 0;

        isCxk = false;
        isYingliu = false;
        theNum = 4;
        ChangeDance(theNum);
    }
    public void Jinitaimei()
    {
        count = 0;

        isCxk = true;
        isYingliu = false;
        theNum = 5;
        ChangeDance(theNum);
    }
    //微风吹过
    public void Weifeng()
    {
        count = 0;

        isCxk = false;
        isYingliu = false;
        theNum = 6;
        ChangeDance(theNum);
    }
    //影流
    public void Yingliu()
    {
        // count stops repeat presses from spawning more copies, and every other dance handler
        // resets it to 0.
        if (count < 1)
        {
            count++;
            isCxk = false;
            isYingliu = true;
            theNum = 7;
            ChangeDance(theNum);
            leftShadow = Instantiate(ShadowMaster, Vector3.zero, transform.rotation);
            rightShadow = Instantiate(ShadowMaster, Vector3.zero, transform.rotation);
        }
    }
    public void OrangeJustice()
    {
        count = 0;

        isCxk = false;
        isYingliu = false;
        theNum = 8;
        ChangeDance(theNum);
    }




    /// <summary>
    /// 更换舞蹈
    /// </summary>
    public void ChangeDance(int num)
    {
        // isPlay is set first so that StartPlay, called after the swaps, starts both. num must be
        // a valid index in both the animation and audio clip arrays.
        isPlay = true;
        DanceManager.instance.danceChange(num);
        AudioManager.instance.MusicChange(num);
        StartPlay();
    }

    public void ExitApp()
    {
        Application.Quit();
    }
}
