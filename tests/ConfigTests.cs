/*
 * Checks the two config tables' lookups: Tem returns the entry with exactly the given key or null,
 * and Lis returns every entry or only those whose whole key matches.
 */
using Xunit;

public class ConfigTests
{
    [Fact]
    public void TemFindsAnEntryByItsExactKeyOnly()
    {
        Assert.Equal("31+1", ScrollCategoryConfig.Tem("p001_mhat").itemsCount);
        Assert.Equal("dressicon004", ScrollItemsConfig.Tem("p001_dress_3").IconName);
        Assert.Null(ScrollCategoryConfig.Tem("p001_cape"));
        // Differs from an existing key only in the case of its first letter, so the key match is
        // case-sensitive.
        Assert.Null(ScrollItemsConfig.Tem("P001_dress_3"));
    }

    [Fact]
    public void LisMatchesWholeKeys()
    {
        Assert.Equal(20, ScrollCategoryConfig.Lis().Count);
        Assert.Equal(137, ScrollItemsConfig.Lis().Count);
        Assert.Equal("p001_hat", Assert.Single(ScrollCategoryConfig.Lis("p001_hat")).key);
        Assert.Equal("p001_dress_1", Assert.Single(ScrollItemsConfig.Lis("p001_dress_1")).key);
        // "p001_dress" is only the start of existing keys, so it matches none.
        Assert.Empty(ScrollItemsConfig.Lis("p001_dress"));
    }
}
