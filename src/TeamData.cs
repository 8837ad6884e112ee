using System.Collections.Generic;

/// <summary>
/// A team: the ids of the miners in it. GlobalData.teamList[Id] is this team.
/// </summary>
public class TeamData
{
    public int Id;
    public List<int> TeamList = new List<int>();
}
