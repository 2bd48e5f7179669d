using Xunit;
public class Smoke { [Fact] public void Builds(){ Host.Build(); Host.Wait(10); } }
