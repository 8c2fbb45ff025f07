using System.Collections.Generic;
using System.IO;
using SolriRix.StateControl;
using SolriRix.Timer;
using UnityEngine;
using Xunit;

public class CoreTests
{
    /// <summary>
    /// Logs each enter and exit so the test can check the order of calls.
    /// </summary>
    class State : ISimpleState
    {
        readonly string name; readonly List<string> log;
        public State(string name, List<string> log) { this.name = name; this.log = log; }
        public string GetName() => name;
        public void OnEnter() => log.Add("enter " + name);
        public void OnExit() => log.Add("exit " + name);
    }

    [Fact]
    public void StateMachineStartsAtDefaultAndSwitchesOnlyToOtherKnownStates()
    {
        var log = new List<string>();
        var machine = new SimpleStateMachine();
        machine.Register(new State("a", log));
        machine.Register(new State("b", log));
        machine.SetDefault("b");
        machine.StartUp();
        // Switching to the current state logs nothing.
        machine.SwitchState("b");
        // An unknown name leaves the state as it is.
        machine.SwitchState("missing");
        machine.SwitchState("a");

        Assert.Equal(new[] { "enter b", "exit b", "enter a" }, log);
        Assert.Equal("a", machine.GetCurrentState());
    }

    [Fact]
    public void NotifySystemCallsListenersUntilRemoved()
    {
        var got = new List<object>();
        // Held in a variable so RemoveListen gets the same delegate instance that Listen got.
        System.Action<object> listener = o => got.Add(o);
        NotifySystem.Listen(eNotifyMessage.S2C_Task, listener);
        NotifySystem.Send(eNotifyMessage.S2C_Task, 1);
        NotifySystem.RemoveListen(eNotifyMessage.S2C_Task, listener);
        NotifySystem.Send(eNotifyMessage.S2C_Task, 2);

        Assert.Equal(new object[] { 1 }, got);
    }

    [Fact]
    public void LoopingTimerFiresEachPeriodWhileRunning()
    {
        // Reset keeps timers from earlier tests out of the count.
        PlayerLoop.Reset();
        int fired = 0;
        var timer = new UnityTimer(1f, () => fired++, true);
        timer.Start();
        // A looping 1 s timer over 3.5 s fires at 1, 2 and 3 s: 3.
        PlayerLoop.RunFor(3.5f);
        timer.Stop();
        // After Stop, 2 more seconds must add nothing.
        PlayerLoop.RunFor(2f);

        Assert.Equal(3, fired);
    }

    [Fact]
    public void ZipToolLzmaRoundTripGivesTheOriginalBytes()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        byte[] data = new byte[5000];
        // A fixed seed gives the same 5000 bytes each run.
        new System.Random(3).NextBytes(data);
        File.WriteAllBytes(Path.Combine(dir, "in"), data);

        ZipTool.CompressFileLZMA(Path.Combine(dir, "in"), Path.Combine(dir, "packed"));
        ZipTool.DecompressFileLZMA(Path.Combine(dir, "packed"), Path.Combine(dir, "out"));

        Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "out")));
        byte[] packed = File.ReadAllBytes(Path.Combine(dir, "packed"));
        // The packed file is read in the LZMA-alone layout: 5 property bytes, an 8-byte
        // uncompressed size, then data from offset 13.
        var lzma = new SharpCompress.Compressors.LZMA.LzmaStream(packed[..5], new MemoryStream(packed, 13, packed.Length - 13), packed.Length - 13, System.BitConverter.ToInt64(packed, 5));
        var unpacked = new MemoryStream();
        lzma.CopyTo(unpacked);
        Assert.Equal(data, unpacked.ToArray());
    }

    [Fact]
    public void ChoosingTheRoleAgainMidStageAndTheRestartLeaveNoObjectOfTheOldScenePrintingExceptions()
    {
        Play.Enter("teardown1");
        // 13 s puts the role in the middle of its first stage.
        Play.Wait(13);
        var thrown = new List<System.Exception>();
        System.Action<System.Exception> seen = e => thrown.Add(e);
        PlayerLoop.ExceptionThrown += seen;
        Play.Click("UIMainBar/sp_setting");
        Play.Click("UISystemSetting/panel/btn_selectRole");
        Play.Wait(2);
        Play.Click("UISelectRole/panel/grid/roleItem(Clone)[0]");
        Play.Wait(8);
        // The restart must also leave no object of the old scene throwing.
        Player.Scenes.Restart("teardown2");
        Play.Wait(3);
        PlayerLoop.ExceptionThrown -= seen;

        Assert.Empty(thrown);
        // After the restart the login screen is open.
        Assert.True(Play.IsOpen("UILogin/select/btn_enterGame"));
    }
}
