/*
 * Runs a method chosen by key. Load parses a text table of key-to-"Type.Method" lines, Find
 * resolves that name by reflection in this assembly, and RunWithStream invokes the method, taking
 * the first argument as the target of an instance method. The parsed table is cached under a lock
 * and parsed again whenever a different IStreamBuffer instance is passed, because instances are
 * compared by identity and not by content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

/// <summary>
/// メソッド表のキーが表すメソッド本体を、呼び出しの引数で実行します。
/// 表の各行は「キー 型名.メソッド名」で、インスタンスメソッドでは引数の先頭がインスタンスです。
/// </summary>
internal sealed class ResourceEngine
{
    private readonly object sync = new object();
    private IStreamBuffer loaded;
    private Dictionary<string, string> bodies;

    public void ExecuteWithStream(IStreamBuffer table, string key, object[] args)
    {
        RunWithStream(table, key, args);
    }

    public object RunWithStream(IStreamBuffer table, string key, object[] args)
    {
        // With no arguments only a static parameterless method can match in Find, so args[0] is
        // never read from an empty array.
        args = args ?? new object[0];
        MethodInfo body = Find(table, key, args.Length);
        int first = body.IsStatic ? 0 : 1;
        object[] parameters = args.Skip(first).ToArray();
        try
        {
            return body.Invoke(body.IsStatic ? null : args[0], parameters);
        }
        catch (TargetInvocationException e)
        {
            // Rethrows the invoked method's own exception with its original stack trace, not the
            // TargetInvocationException wrapper.
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            throw;
        }
        finally
        {
            // Invoke writes ref and out results into parameters, and copying them back lets the
            // caller read them from args, even when the call threw.
            Array.Copy(parameters, 0, args, first, parameters.Length);
        }
    }

    private MethodInfo Find(IStreamBuffer table, string key, int count)
    {
        string name;
        lock (this.sync)
        {
            if (this.loaded != table)
            {
                this.bodies = Load(table);
                this.loaded = table;
            }
            if (!this.bodies.TryGetValue(key, out name))
            {
                throw new MissingMethodException("No method body for key " + key);
            }
        }
        int dot = name.LastIndexOf('.');
        Type type = typeof(ResourceEngine).Assembly.GetType(name.Substring(0, dot), true);
        const BindingFlags all = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        foreach (MethodInfo method in type.GetMethods(all))
        {
            // Matches by name and by argument count minus the instance slot. Example: args {obj,
            // 5} matches an instance method with one parameter. Among overloads with the same
            // count, the first one GetMethods yields wins.
            if (method.Name == name.Substring(dot + 1) && method.GetParameters().Length == count - (method.IsStatic ? 0 : 1))
            {
                return method;
            }
        }
        throw new MissingMethodException(name);
    }

    private static Dictionary<string, string> Load(IStreamBuffer table)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        using (StreamReader reader = new StreamReader(table.Open()))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                int space = line.IndexOf(' ');
                if (space > 0)
                {
                    // The key is the text before the first space and the body is the trimmed rest,
                    // e.g. "k1 Ns.Type.Run". Lines with no space or a leading space are skipped,
                    // and a repeated key makes Add throw.
                    result.Add(line.Substring(0, space), line.Substring(space + 1).Trim());
                }
            }
        }
        return result;
    }
}
