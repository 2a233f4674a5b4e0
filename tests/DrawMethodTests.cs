/*
 * Runs the LBT_Y_KJ_N draw method through IDrawMethod against the in-memory stub with one shared
 * set of numbers and checks the single object it leaves: eight points, extended data and colour. A
 * second test expects a missing "color" string to throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MainFormWithIterface;
using Mrx.Plugin;
using Xunit;

public class DrawMethodTests
{
    static Dictionary<string, double> d = new()
    {
        ["KJH1"] = 1, ["KJH2"] = 2, ["KJL1"] = 3, ["KJL2"] = 5, ["KJW1"] = 1, ["KJW2"] = 2,
        ["a"] = 30, ["北偏角"] = 5 * Math.PI / 6, ["x"] = 10, ["y"] = 20, ["z"] = 30
    };

    static void Draw(Dictionary<string, string> s)
    {
        IDrawMethod plugin = new DrawMethod_LBT_Y_KJ_N.DrawMethod_LBT_Y_KJ_N();
        var (names, action) = plugin.DrawMethod();
        Assert.Equal(new[] { "LBT_Y_KJ_N" }, names);
        action(s, d, new());
    }

    [Fact]
    public void DrawsTheSolid()
    {
        // Objects is static and shared across tests, so it must be emptied here for Assert.Single
        // to see only this draw's object.
        CCreateObject.Objects.Clear();
        Draw(new() { ["color"] = "#102030" });
        // w1 = 2, w2 = 4, turned 90 degrees, (x, y) to (-y, x), moved by (10, 20, 30).
        var solid = Assert.Single(CCreateObject.Objects.Values);
        Assert.Equal("12,22,29 12,26,29 7,26,29 7,22,29 12,22,27 12,26,27 7,26,27 7,22,27",
            string.Join(" ", solid.Points.Select(p => $"{p.X:0.#},{p.Y:0.#},{p.Z:0.#}")));
        Assert.Equal("#102030", solid.XData["color"]);
        // Values come back from XData as text, so they are compared to 9 decimal places.
        foreach (var item in d) Assert.Equal(item.Value, double.Parse(solid.XData[item.Key]), 9);
        // The hex pairs 10, 20 and 30 of "#102030" give 16, 32 and 48.
        Assert.Equal((16, 32, 48), solid.Color);
    }

    [Fact]
    public void ThrowsWithoutColor() => Assert.Throws<KeyNotFoundException>(() => Draw(new()));
}
