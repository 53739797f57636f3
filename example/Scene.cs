// The host's part, which Unity plays in the game: lays out in code the objects the game's scene
// holds and presses the buttons a player presses. The engine here is the stand-in in stubs/.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds the four components Press calls directly once Build has wired them; every other object is
/// found again by name through Named, so the names Build gives (P1 to P15, AP1 to AP15, CP2 to
/// CP15) are what the commands and the status line rely on.
/// </summary>
public class Scene
{
    /// <summary>What each plant's pop adds: the amounts Score.AddPateu gives achievements for.</summary>
    static readonly int[] Values = { 1, 2, 5, 10, 25, 50, 100, 250, 500, 1000, 1500, 2000, 2500, 3500, 5000 };

    public Initialisation initialisation;
    public Score score;
    public CreateRain createRain;
    public DeleteAllData deleteAllData;

    /// <summary>Starts a new scene and lays out its objects; the first frame has not run yet.</summary>
    public static Scene Build()
    {
        // Clears the engine's objects, coroutines and clock first, so a second Build, as a test
        // relaunch does, starts from an empty scene.
        Engine.NewScene();
        var scene = new Scene();
        scene.score = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Score>();
        scene.score.pateu_score = new GameObject("Score label").AddComponent<GUIText>();
        var sound = new GameObject("Sound");
        sound.AddComponent<AudioSource>();
        var pop = new AudioClip { name = "pop" };

        var init = scene.initialisation = new GameObject("Initialisation").AddComponent<Initialisation>();
        init.soundSource = sound;
        // Makes an object for each public GameObject field of Initialisation except soundSource,
        // named after the field and stored in it; the plants and buttons the loop below looks up
        // by name come from here, and Named gives null for any name with no such field.
        foreach (var field in typeof(Initialisation).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name != "soundSource"))
            field.SetValue(init, new GameObject(field.Name));

        // As a prefab this template stays out of Engine.objects, so it neither runs nor collides,
        // and only the copies SpawnCash makes count as coins.
        var dolar = new GameObject("Dolar", prefab: true) { tag = "Dolar" };
        var coinBody = dolar.AddComponent<Rigidbody2D>();
        // With zero gravity the engine's physics moves a coin only by forces added to its body.
        coinBody.gravityScale = 0;
        dolar.AddComponent<Collider2D>().size = new Vector3(0.3f, 0.3f, 0);
        var coin = dolar.AddComponent<DolarScript>();
        coin.dolar = coinBody;
        coin.speed = 600;
        var spawnCash = new GameObject("SpawnCash").AddComponent<SpawnCash>();
        spawnCash.dolar = dolar;
        spawnCash.max_left = -1;
        spawnCash.max_right = 1;
        spawnCash.posy = 1;

        // Plant i pops for Values[i-1] and, from plant 2 on, costs twice the previous plant's
        // value: plant 2 costs 2 × 1 = 2, plant 3 costs 2 × 2 = 4.
        for (int i = 1; i <= 15; i++)
        {
            var plant = Named("P" + i);
            plant.SetActive(i == 1);
            // The box is 2 × 2 times the plant's localScale, so it grows with the plant.
            plant.AddComponent<Collider2D>().size = new Vector3(2, 2, 0);
            var creste = plant.AddComponent<CrestePateul>();
            creste.valoare_pateu = Values[i - 1];
            creste.grow_speed = 0.3f;
            creste.rain_grow = 0.1f;
            creste.nrDolari = 3;
            creste.sound = sound;
            creste.pop = pop;
            creste.script = spawnCash;
            // AP1 is the one choose button created rather than looked up; plant 1 has no buy
            // button, hence the continue.
            var choose = (i == 1 ? new GameObject("AP1") : Named("AP" + i)).AddComponent<SetPateuCurent>();
            choose.x = i;
            if (i == 1) continue;
            var buy = Named("CP" + i).AddComponent<BuyScript>();
            buy.pret = 2 * Values[i - 2];
            buy.pateuNr = i;
            buy.value = scene.score;
            buy.ButCump = Named("CP" + i);
            buy.ButAleg = Named("AP" + i);
        }

        var raindrop = new GameObject("Raindrop", prefab: true) { tag = "Rain" };
        raindrop.AddComponent<Rigidbody2D>();
        raindrop.AddComponent<Collider2D>().size = new Vector3(0.2f, 0.2f, 0);
        scene.createRain = new GameObject("Rain").AddComponent<CreateRain>();
        scene.createRain.initialRaindrop = raindrop;
        scene.createRain.max_left = -1.5f;
        scene.createRain.max_right = 1.5f;
        scene.createRain.posy = 4;

        // Two wide bars below and above the play area; the tests show drops and coins that reach
        // them being removed.
        foreach (var (name, y) in new[] { ("Floor", -3f), ("Ceiling", 7f) })
        {
            var edge = new GameObject(name);
            edge.transform.position = new Vector3(0, y, 0);
            edge.AddComponent<Collider2D>().size = new Vector3(20, 1, 0);
            edge.AddComponent<ColliderScript>();
        }
        scene.deleteAllData = new GameObject("DeleteAllData").AddComponent<DeleteAllData>();
        return scene;
    }

    public static GameObject Named(string name) => Engine.objects.Find(o => o.name == name);

    /// <summary>
    /// Runs one command, as the buttons of the scene do; returns false, running nothing, for a
    /// hidden button or an unknown command.
    /// </summary>
    public bool Press(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A blank line gives a null verb, which maps to no button and is refused.
        string verb = words.FirstOrDefault(), arg = words.Skip(1).FirstOrDefault();
        GameObject button = verb switch
        {
            "buy" => Named("CP" + arg),
            "choose" => Named("AP" + arg),
            "mute" => initialisation.butonMute,
            "unmute" => initialisation.butonUnMute,
            "wait" or "rain" or "delete" => initialisation.gameObject,
            _ => null,
        };
        // wait, buy and choose need exactly one argument and the rest none, so "buy 3 x" is
        // refused; a hidden button refuses its command, which is how choosing a locked plant is
        // turned down.
        if (button == null || !button.activeSelf || words.Length != (verb is "wait" or "buy" or "choose" ? 2 : 1)) return false;
        switch (verb)
        {
            case "wait":
                if (!float.TryParse(arg, out float seconds)) return false;
                // Run rounds seconds over the frame time, so "wait 0.1" at 60 frames per second
                // runs 6 frames.
                Engine.Run(seconds);
                break;
            case "rain":
                createRain.createRaindrop();
                break;
            case "buy":
                button.GetComponent<BuyScript>().cumpara();
                initialisation.initialise();
                break;
            case "choose":
                button.GetComponent<SetPateuCurent>().pateuCurent();
                initialisation.initialise();
                break;
            case "mute":
            case "unmute":
                // Swaps which button is shown, so a second mute in a row is refused until unmute.
                if (verb == "mute") initialisation.muteAudio(); else initialisation.unMuteAudio();
                initialisation.butonMute.SetActive(verb == "unmute");
                initialisation.butonUnMute.SetActive(verb == "mute");
                break;
            case "delete":
                // Data is wiped before the label and layout are refreshed, so both read the
                // emptied settings.
                deleteAllData.delete();
                score.refreshScore();
                initialisation.initialise();
                break;
        }
        return true;
    }

    /// <summary>
    /// Gives a line such as "7 P | plant 3 at size 0.15 | unlocked 1,3 | raindrops 0, coins 3 |
    /// sound on", listing every active plant and shown choose button.
    /// </summary>
    public string Status()
    {
        var plants = Enumerable.Range(1, 15).Where(i => Named("P" + i).activeSelf)
            .Select(i => i + " at size " + Named("P" + i).transform.localScale.x.ToString("0.00"));
        var unlocked = Enumerable.Range(1, 15).Where(i => Named("AP" + i).activeSelf);
        return score.pateu_score.text + " | plant " + string.Join(", ", plants) + " | unlocked " + string.Join(",", unlocked)
            + " | raindrops " + Engine.objects.Count(o => o.tag == "Rain") + ", coins " + Engine.objects.Count(o => o.tag == "Dolar")
            + " | sound " + (initialisation.soundSource.GetComponent<AudioSource>().mute ? "muted" : "on");
    }
}
