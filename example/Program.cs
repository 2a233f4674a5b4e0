// Plays the loading program: runs the named draw method with name=value parameters.
using System;
using System.Collections.Generic;
using System.Linq;
using MainFormWithIterface;
using Mrx.Plugin;

static class Program
{
    static void Main(string[] args)
    {
        IDrawMethod plugin = new DrawMethod_LBT_Y_KJ_N.DrawMethod_LBT_Y_KJ_N();
        var (names, action) = plugin.DrawMethod();
        // With no arguments FirstOrDefault gives null, which is not among the offered names, so
        // this throws.
        if (!names.Contains(args.FirstOrDefault()))
            throw new ArgumentException("Not offered: " + args.FirstOrDefault());
        var s = new Dictionary<string, string>();
        var d = new Dictionary<string, double>();
        // Each later argument is split at its first '=' only, so a value may hold '='. Values that
        // parse as double go to d, the rest to s. A repeated name keeps its last value, and an
        // argument with no '=' throws IndexOutOfRangeException.
        foreach (var pair in args.Skip(1).Select(arg => arg.Split(new[] { '=' }, 2)))
            if (double.TryParse(pair[1], out var number)) d[pair[0]] = number;
            else s[pair[0]] = pair[1];
        action(s, d, new());
        // Prints each object left in the stub's store, with its id, kind, colour, extended data
        // and points.
        foreach (var item in CCreateObject.Objects)
            Console.WriteLine($"{item.Key} {item.Value.Kind} {item.Value.Color}\n{string.Join(" ", item.Value.XData)}\n{string.Join("\n", item.Value.Points)}");
    }
}
