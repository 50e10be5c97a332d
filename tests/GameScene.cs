using System;
using UnityEngine;
using Xunit;

// The host's Game scene, built in this process once, for rule tests that set the scripts' state
// directly. Its tests share the scene and its statics, so they run one at a time.
public class GameScene
{
    public GameScene()
    {
        Environment.SetEnvironmentVariable("GAME_SAVE_DIR", HostRun.NewSaveFolder());
        Scenes.Register();
        Engine.LoadNow("Game");
        Engine.Run(1);
    }
}

[CollectionDefinition("Game scene", DisableParallelization = true)]
public class GameSceneCollection : ICollectionFixture<GameScene> { }
