/*
 * Runs the game without an engine loop. Load builds the scene, Play steps it in fixed 0.02 s
 * frames, and Touch sends the player a collision. Main scripts one run and prints a status line
 * after each step, and the static fields give Print and the tests access to the built objects.
 */
using UnityEngine;
using static UnityEngine.SceneManagement.SceneManager;
using UnityEngine.UI;

public static class Program
{
    public static GameObject diamond, bullet, player, zone;
    public static Renderer renderer;
    public static Animator animator;
    public static Text scoretext, gameOver;

    public static void Load()
    {
        // Clearing the object list and resetting both clocks lets each test call Load again, so
        // earlier objects or a timeScale of 0 left by a game over do not carry into the next run.
        objects.Clear();
        Time.time = 0;
        Time.timeScale = 1;
        new GameObject(renderer = new Renderer(), new ScrollBackground());
        diamond = new GameObject(new Rigidbody2D(), new Collider2D(), new DiamondMove { mySpeed = 4 }) { tag = "Diamond" };
        diamond.GetComponent<DiamondMove>().diamond = diamond;
        bullet = new GameObject(new Rigidbody2D(), new Collider2D(), new MoveBullet()) { tag = "Bullet" };
        bullet.GetComponent<MoveBullet>().bullet = bullet;
        player = new GameObject(animator = new Animator(), new AudioSource(),
            new JumpingOnKey { scoretext = scoretext = new(), gameOver = gameOver = new(), sound = new() });
        zone = new GameObject(new Destroy());
    }

    public static void Play(float seconds, string key = null)
    {
        Input.pressed = key;
        // Starting at half a frame rounds to the nearest frame count: 3.5 s gives 175 frames and
        // 0.02 s gives one. The key counts only in the first frame, because Update clears
        // Input.pressed.
        for (float time = 0.01f; time < seconds; time += 0.02f)
        {
            Update(0.02f);
        }
    }

    public static void Touch(GameObject other) => player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other });

    public static void Main()
    {
        Load();
        Play(3.5f);
        Print();
        Play(0.02f, "space");
        Print();
        Touch(diamond);
        Print();
        zone.SendMessage("OnTriggerEnter2D", objects[^2].GetComponent<Collider2D>());
        Print();
        Touch(bullet);
        Print();
        Play(2.5f);
        Print();
    }

    /// <summary>
    /// Fields in order: game time, background texture offset, number of active objects, the
    /// animator's Jump value, score text, game-over text.
    /// </summary>
    static void Print() => Debug.Log($"{Time.time:F2} {renderer.material.mainTextureOffset.x:F2} "
        + $"{objects.FindAll(o => o.activeSelf).Count} {animator.values["Jump"]} {scoretext.text} {gameOver.text}");
}
