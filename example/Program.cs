// Does the engine's part for the scene's scripts: builds the scene as its scene file would, sends
// Awake, Start and each frame's Update, and turns typed lines into button clicks.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class Scene
{
    // ButtonManager's song buttons, in its order.
    static readonly string[] songs = { "JiLeJingTu", "ChuangZao10", "Maojiao", "Taoyuan", "Honzhaoyuan", "Jinitaimei", "Weifeng", "Yingliu", "OrangeJustice" };
    public GameObject manager, mur, mainCamera;
    public GameObject[] pages = new GameObject[3];
    public Transform stage;
    public Animation murAnim;
    public AudioSource audioSource;
    public Text pageText;

    public Scene()
    {
        // The object list is static, so a second Scene (each test builds one) would otherwise also
        // send messages to the previous scene's objects; the loop walks a copied array, so
        // removing while iterating is fine.
        foreach (GameObject left in Object.FindObjectsOfType<GameObject>())
        {
            Object.Destroy(left);
        }

        manager = new GameObject("Manager");
        mur = new GameObject("Mur");
        murAnim = mur.AddComponent<Animation>();
        mur.AddComponent<MurCatControl>();
        stage = new GameObject("CxkStage").transform;
        stage.position = new Vector3(0, -20);
        mainCamera = new GameObject("Main Camera");
        mainCamera.transform.position = new Vector3(0, 1, -10);
        // The camera script is handed Mur's transform; the starting offset (0, 1, -10) from Mur at
        // the origin is what the camera test expects it to keep.
        mainCamera.AddComponent<CameraController>().cat = mur.transform;
        for (int i = 0; i < pages.Length; i++)
        {
            pages[i] = new GameObject("Page" + i);
            // Only the first page starts active, and Send skips inactive objects, so the other
            // pages get no Awake, Start or Update.
            pages[i].SetActive(i == 0);
        }
        pageText = new GameObject("PageNumber").AddComponent<Text>();

        // Every script sits on the one manager object, so a single SendMessage on it reaches each
        // of them.
        ButtonManager buttons = manager.AddComponent<ButtonManager>();
        buttons.cxkStage = stage;
        buttons.ShadowMaster = mur;
        UIManager ui = manager.AddComponent<UIManager>();
        ui.list = pages;
        ui.text = pageText;
        AudioManager audio = manager.AddComponent<AudioManager>();
        audioSource = audio.audioSource = manager.AddComponent<AudioSource>();
        // Clips are built from the same array, so the audio clip and the animation clip at each
        // index share a song name.
        audio.audioClips = songs.Select(song => new AudioClip { name = song }).ToArray();
        DanceManager dance = manager.AddComponent<DanceManager>();
        dance.murAnim = murAnim;
        dance.animationClips = songs.Select(song => new AnimationClip { name = song }).ToArray();

        // Every active object gets Awake before any gets Start.
        Send("Awake");
        Send("Start");
    }

    public void Frame() => Send("Update");

    void Send(string message)
    {
        // The array is taken once per message, so objects made during the round wait until the
        // next one, while objects destroyed during it are still called.
        foreach (GameObject gameObject in Object.FindObjectsOfType<GameObject>().Where(o => o.activeSelf))
        {
            gameObject.SendMessage(message);
        }
    }

    public static void Main()
    {
        Scene scene = new Scene();
        string line;
        // Stops at end of input or once something has called Application.Quit.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // A line that parses whole as an integer runs that many frames, so "40" gives 40
            // Updates and "0" or a negative number gives none.
            if (int.TryParse(line, out int frames))
            {
                for (int i = 0; i < frames; i++)
                {
                    scene.Frame();
                }
            }
            else if (words.Length == 4 && words[0] == "cat")
            {
                // float.Parse throws on a coordinate it cannot read, which ends the loop.
                scene.mur.transform.position = new Vector3(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]));
            }
            else
            {
                // Any other line is taken as a method name, such as "Maojiao" or "RightButton"; a
                // name that no manager component has does nothing.
                scene.manager.SendMessage(line.Trim());
            }
            // Clones are found by the suffix Instantiate appends to their names.
            var shadows = Object.FindObjectsOfType<GameObject>().Where(o => o.name.EndsWith("(Clone)")).Select(o => o.transform.position);
            var shown = Enumerable.Range(0, scene.pages.Length).Where(i => scene.pages[i].activeSelf);
            // A missing clip prints as an empty name, because the null-conditional gives null.
            Console.WriteLine($"dance {scene.murAnim.clip?.name} {scene.murAnim.isPlaying} | music {scene.audioSource.clip?.name} {scene.audioSource.isPlaying} | stage {scene.stage.position.y:F2}"
                + $" | shadows {string.Join(" ", shadows)} | page {scene.pageText.text} shown {string.Join(",", shown)} | mur {scene.mur.transform.position} | camera {scene.mainCamera.transform.position}");
        }
    }
}
