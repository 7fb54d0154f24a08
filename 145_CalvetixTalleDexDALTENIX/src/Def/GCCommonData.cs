namespace Calvetix.TalleDex.DALTENIX.Def
{
}
