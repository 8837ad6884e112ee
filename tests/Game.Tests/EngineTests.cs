using System.Collections;
using System.Collections.Generic;
using EngineHost;
using UnityEngine;
using Xunit;

// The engine stand-in's frame loop, as the game's coroutines rest on it.
[Collection("engine")]
public class EngineTests
{
    public class Steps : MonoBehaviour
    {
        public List<string> log = new List<string>();

        public IEnumerator Outer()
        {
            log.Add("start");
            yield return new WaitForSeconds(1f);
            log.Add("waited " + Time.time.ToString("F1"));
            yield return Inner();
            log.Add("end");
        }

        IEnumerator Inner()
        {
            log.Add("inner");
            yield return null;
            log.Add("inner done");
        }
    }

    public EngineTests()
    {
        Host.Reset();
    }

    [Fact]
    public void CoroutineWaitsThenRunsNestedToItsEnd()
    {
        Steps s = new GameObject("steps").AddComponent<Steps>();
        s.StartCoroutine(s.Outer());
        Assert.Equal(new[] { "start" }, s.log);
        // After 29 steps the one-second wait has not yet elapsed, so only "start" is logged.
        Host.Step(29);
        Assert.Single(s.log);
        // Time.time reads 1.0 when the wait ends. The inner coroutine's extra frame completes
        // before "end".
        Assert.True(Host.RunUntil(() => s.log.Contains("end"), 2f));
        Assert.Equal(new[] { "start", "waited 1.0", "inner", "inner done", "end" }, s.log);
    }

    [Fact]
    public void DeactivatedObjectStopsItsCoroutines()
    {
        Steps s = new GameObject("steps").AddComponent<Steps>();
        s.StartCoroutine(s.Outer());
        // Deactivating the object right after starting the coroutine stops it, so the wait never
        // finishes.
        s.gameObject.SetActive(false);
        Host.Step(60);
        Assert.Equal(new[] { "start" }, s.log);
    }
}
