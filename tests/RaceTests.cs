using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Racers on a small course built on the engine stand-in: collisions and triggers come from its physics.
public class RaceTests
{
    readonly Transform origin;

    public RaceTests()
    {
        SceneManager.LoadScene("test");
        // A box one unit high centred at y −0.5 puts the ground's top at y 0 and stretches it 100
        // units along x, the running direction.
        origin = Scenes.Box("Ground", "Untagged", new Vector3(0, -0.5f, 0), new Vector3(100, 1, 10), false).transform;
    }

    GameObject Racer(string tag)
    {
        var racer = Scenes.Racer(tag, new Vector3(0, 0, 0), 8, origin);
        // A yaw of 90 points the racer down +X, along the ground's long side, where the walls and
        // pads are placed.
        racer.transform.eulerAngles = new Vector3(0, 90, 0);
        return racer;
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    static void FramesUntil(System.Func<bool> done)
    {
        // Waiting stops after 600 frames (10 s of game time), and the final assert turns a
        // condition that is never met into a failure instead of an endless loop.
        for (int i = 0; i < 600 && !done(); i++) Engine.Frame();
        Assert.True(done());
    }

    [Fact]
    public void PlayerRunsByItselfAndJumpsOnlyFromTheGround()
    {
        var player = Racer("Player");
        var controller = player.GetComponent<PlayerController>();
        Frames(30);
        // 30 frames is half a second, so an x of about 4 means the player ran about 8 units a
        // second without any input.
        Assert.InRange(player.transform.position.x, 3.5f, 4.5f);
        Assert.True(controller.runEffect.gameObject.activeSelf);
        Assert.Equal(CharacterAnimations.AnimationState.Running, player.GetComponent<CharacterAnimations>().currentState);

        Input.Press(KeyCode.Space);
        Frames(10);
        Assert.True(player.transform.position.y > 0.5f);
        Assert.False(controller.runEffect.gameObject.activeSelf);
        Assert.Equal(CharacterAnimations.AnimationState.Jumping, player.GetComponent<CharacterAnimations>().currentState);

        Input.Press(KeyCode.Space);
        Engine.Frame();
        // A press in mid-air must not jump again: a second jump would put the vertical velocity
        // back near jumpFroce, so it must already be more than 1 below it.
        Assert.True(controller.verticalVelocity < controller.jumpFroce - 1);
        FramesUntil(() => player.GetComponent<CharacterController>().isGrounded);
        Assert.InRange(player.transform.position.y, 0f, 0.01f);
    }

    [Theory]
    [InlineData("Jump", true)]
    [InlineData("Sliding", false)]
    public void WallTurnsThePlayerInTheAir_APressJumpsOffOnlyAJumpWall(string tag, bool jumpsOff)
    {
        // The wall covers x 10 to 11. Fifty frames brings the player near it, and the jump makes
        // it hit the wall in the air, which turns it to 270 (facing −X).
        Scenes.Box("Wall", tag, new Vector3(10.5f, 5, 0), new Vector3(1, 10, 10), false);
        var player = Racer("Player");
        Frames(50);
        Input.Press(KeyCode.Space);
        FramesUntil(() => player.transform.eulerAngles.y == 270);
        Assert.False(player.GetComponent<CharacterController>().isGrounded);
        float height = player.transform.position.y;
        Input.Press(KeyCode.Space);
        Frames(10);
        // Off a Jump wall the second press must lift the player and carry it back below x 9; on a
        // Sliding wall neither happens.
        Assert.Equal(jumpsOff, player.transform.position.y > height);
        Assert.Equal(jumpsOff, player.transform.position.x < 9);
    }

    [Fact]
    public void GroundedTouchOfAJumpWallDoesNotTurnThePlayer()
    {
        // The wall's face is at x 3, and the player is expected to stop at 2.5, still facing +X,
        // because it touched the wall on the ground.
        Scenes.Box("Wall", "Jump", new Vector3(3.5f, 5, 0), new Vector3(1, 10, 10), false);
        var player = Racer("Player");
        Frames(60);
        Assert.Equal(2.5f, player.transform.position.x, 2);
        Assert.Equal(90, player.transform.eulerAngles.y);
    }

    [Fact]
    public void SuperForcePadLaunchesTheRacer()
    {
        // The pad's top sits at y 0.05 across x 2 to 4, right in the path, and the racer must rise
        // above y 2 within the wait limit.
        Scenes.Box("Pad", "SuperForce", new Vector3(3, -0.45f, 0), new Vector3(2, 1, 10), false);
        var player = Racer("Player");
        FramesUntil(() => player.transform.position.y > 2);
    }

    [Fact]
    public void AIRacerRunsByItselfAndJumpsOffAJumpWall()
    {
        Scenes.Box("Wall", "Jump", new Vector3(10.5f, 5, 0), new Vector3(1, 10, 10), false);
        var ai = Racer("AIEnemy");
        Frames(60);
        Assert.Equal(CharacterAnimations.AnimationState.Running, ai.GetComponent<CharacterAnimations>().currentState);
        FramesUntil(() => ai.transform.eulerAngles.y == 270);
        Frames(10);
        Assert.True(ai.transform.position.y > 0.5f);
        Assert.True(ai.transform.position.x < 9);
        Assert.Equal(CharacterAnimations.AnimationState.Jumping, ai.GetComponent<CharacterAnimations>().currentState);
    }

    [Fact]
    public void AnimationStateChangeFiresItsTrigger()
    {
        var animations = Scenes.Add<CharacterAnimations>("Model");
        var animator = animations.gameObject.AddComponent<Animator>();
        // Each state is paired with the trigger name it must fire, including "Swining" for
        // Swinning and "HipHopDance" for Win.
        var triggers = new[]
        {
            (CharacterAnimations.AnimationState.Jumping, "Jumping"), (CharacterAnimations.AnimationState.Running, "Running"),
            (CharacterAnimations.AnimationState.Swinning, "Swining"), (CharacterAnimations.AnimationState.Win, "HipHopDance"),
            (CharacterAnimations.AnimationState.Defeated, "Defeated"), (CharacterAnimations.AnimationState.Roll, "Roll"),
        };
        Engine.Frame();
        foreach (var (state, trigger) in triggers)
        {
            // One frame after each state change, lastTrigger must name that state's trigger.
            animations.currentState = state;
            Engine.Frame();
            Assert.Equal(trigger, animator.lastTrigger);
        }
    }

    [Fact]
    public void RollerTurnsThePlayersModelAndRollsThenTurnsItBack()
    {
        // The roller box spans x 4 to 6 at running height. The player's model, not the racer, must
        // turn to 180 with a Roll trigger and then turn back to 90 and Running.
        Scenes.Box("Roller", "Untagged", new Vector3(5, 1, 0), new Vector3(2, 2, 10), true).gameObject.AddComponent<Roller>();
        var player = Racer("Player");
        var model = player.GetComponent<PlayerController>().playerDummy.transform;
        FramesUntil(() => model.eulerAngles.y == 180);
        Assert.Equal("Roll", player.GetComponent<Animator>().lastTrigger);
        FramesUntil(() => model.eulerAngles.y == 90);
        Assert.Equal(CharacterAnimations.AnimationState.Running, player.GetComponent<CharacterAnimations>().currentState);
    }

    [Fact]
    public void ZipLineCarriesThePlayerToItsEnd()
    {
        var zipLine = Scenes.Box("ZipLine", "Untagged", new Vector3(3, 1, 0), new Vector3(1, 2, 10), true).gameObject.AddComponent<ZipLine>();
        zipLine.endPositionTransfrom = new GameObject("End").transform;
        zipLine.endPositionTransfrom.position = new Vector3(30, 10, 0);
        zipLine.speed = 3;
        var player = Racer("Player");
        // The ride counts as finished when a mover is set and startMoving is false. The player's
        // controller must then be off and the player within 0.2 of the end point.
        FramesUntil(() => zipLine.mover && !zipLine.startMoving);
        Assert.False(player.GetComponent<PlayerController>().enabled);
        Assert.True(Vector3.Distance(player.transform.position, zipLine.endPositionTransfrom.position) <= 0.2f);
    }
}
