/*
 * Each test starts from a fresh Load in the constructor, advances time with Play or sends
 * collisions with Touch, then asserts on components, the scene list and UI text.
 */
using UnityEngine;
using static UnityEngine.SceneManagement.SceneManager;
using Xunit;
using static Program;

public class GameTests
{
    public GameTests() => Load();

    [Fact]
    public void BackgroundScrolls()
    {
        Play(2);
        Assert.Equal(1, renderer.material.mainTextureOffset.x, 3);
    }

    [Fact]
    public void DiamondsAndBulletsCome()
    {
        Play(2.9f);
        Assert.Equal(-4, diamond.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(145 * 0.005, bullet.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.Equal(5, objects.Count);
        Play(0.2f);
        Assert.Equal(new Vector3(30.9f, -1.43f, 0), objects[^2].position);
        Assert.Equal(new Vector3(-5.49f, -0.17f, 0), objects[^1].position);
    }

    [Fact]
    public void KillZoneDestroys()
    {
        zone.SendMessage("OnTriggerEnter2D", diamond.GetComponent<Collider2D>());
        Assert.DoesNotContain(diamond, objects);
    }

    [Fact]
    public void SpaceJumps()
    {
        Play(0.02f, "space");
        Assert.Equal(1, animator.values["Jump"]);
        // The key was cleared after the first frame, so one more frame sets Jump back to 0.
        Play(0.02f);
        Assert.Equal(0, animator.values["Jump"]);
    }

    [Fact]
    public void DiamondScoresTwo()
    {
        // One frame first lets each object's Start run before the touch arrives.
        Play(0.02f);
        Touch(diamond);
        Assert.False(diamond.activeSelf);
        Assert.Equal("02", scoretext.text);
        // The four touches add 2 each, 2 + 8 = 10, even with the diamond inactive, since Touch
        // calls the player's handler directly.
        for (int touch = 0; touch < 4; touch++)
        {
            Touch(diamond);
        }
        Assert.Equal("10", scoretext.text);
    }

    [Fact]
    public void BulletEndsGame()
    {
        Touch(bullet);
        Assert.Equal((1, 1, false), (animator.values["Die"], animator.values["DieJump"], bullet.activeSelf));
        // The text is still unset at 1.9 s and is set by 2.1 s, and the clock then stops with
        // timeScale 0.
        Play(1.9f);
        Assert.Null(gameOver.text);
        Play(0.2f);
        Assert.Equal("Awwww! GAME OVER! :(", gameOver.text);
        Assert.Equal(0, Time.timeScale);
    }
}
