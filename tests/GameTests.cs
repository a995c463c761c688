using System;
using UnityEngine;
using Xunit;

// One class: the stand-in's scene is shared, so the tests run one after another.
public class GameTests
{
    [Fact]
    public void EaseInRunsFromValueToZeroAndOutGrows()
    {
        Assert.Equal(100f, Anim.Ease.In(100f, 3f, -0.5f, 2f));
        Assert.Equal(87.5f, Anim.Ease.In(100f, 3f, 1f, 2f));
        Assert.Equal(0f, Anim.Ease.In(100f, 3f, 2.5f, 2f));
        Assert.True(Anim.Ease.Out(2f, 6f) > Anim.Ease.Out(1f, 6f));
        Assert.Equal(64f, Anim.Ease.Out(2f, 6f));
    }

    [Fact]
    public void BackgroundColorTableHasLettersAndStatesOnly()
    {
        Assert.Equal(new Color32(0, 255, 255, 255), BG.GetBackgroundColor("b"));
        Assert.Equal(new Color32(17, 255, 48, 255), BG.GetBackgroundColor("right"));
        Assert.Throws<NullReferenceException>(() => BG.GetBackgroundColor("B"));
    }

    [Fact]
    public void AnimalsAndAlphabetIndexes()
    {
        Assert.Equal("bear", Animals.GetAnimal("b"));
        Assert.Equal(25, Puzzlegame2_Background.Alphabet("z"));
        Assert.Equal("z", Puzzlegame2_Background.Alphabet(25));
        Assert.Throws<ArgumentException>(() => Puzzlegame2_Background.Alphabet(""));
    }
}
