/*
 * Gives game code named objects for reading and changing party and regional population data held
 * in a shared GameState. PartyModel and PopulationModel keep only ids and a GameState reference,
 * so each property access or Add/Sub call goes straight to gameState's indexed entries. Two
 * wrappers with the same id therefore see each other's changes. RegionModel builds
 * PopulationModels for class ids 0 to 2 of one region. Parties builds PartyModels for party ids 0
 * to 6, plus a Player wrapper.
 */
using UnityEngine;

/// <summary>
/// Each Add/Sub helper reads through its property and writes the sum back. For example, Money 10
/// followed by SubMoney(15) sets Money to 10 - 15 = -5, and the setter applies no limit of its own.
/// </summary>
public class PartyModel
{
    private int party_id;
    private GameState gameState;

    public PartyModel (int party_id, GameState gameState) {
        this.party_id = party_id;
        this.gameState = gameState;
    }

    public int Money {
        get { return gameState.parties[party_id].money; }
        set { gameState.parties[party_id].money = value; }
    }
    public void AddMoney (int value) { Money += value; }
    public void SubMoney (int value) { Money -= value; }

    public int Admin {
        get { return gameState.parties[party_id].admin; }
        set { gameState.parties[party_id].admin = value; }
    }
    public void AddAdmin (int value) { Admin += value; }
    public void SubAdmin (int value) { Admin -= value; }

    public int Unity {
        get { return gameState.parties[party_id].Unity; }
        set { gameState.parties[party_id].Unity = value; }
    }
    public void AddUnity (int value) { Unity += value; }
    public void SubUnity (int value) { Unity -= value; }

    public int UsaRelations {
        get { return gameState.parties[party_id].UsaRelations; }
        set { gameState.parties[party_id].UsaRelations = value; }
    }
    public void AddUsaRelations (int value) { UsaRelations += value; }
    public void SubUsaRelations (int value) { UsaRelations -= value; }

    public int RusRelations {
        get { return gameState.parties[party_id].RusRelations; }
        set { gameState.parties[party_id].RusRelations = value; }
    }
    public void AddRusRelations (int value) { RusRelations += value; }
    public void SubRusRelations (int value) { RusRelations -= value; }
}
public class PopulationModel
{
    private int population_id;
    private int region_id;
    private GameState gameState;

    public PopulationModel(int population_id, int region_id, GameState gameState)
    {
        this.population_id = population_id;
        this.region_id = region_id;
        this.gameState = gameState;
    }

    /// <summary>
    /// SubPopularity reuses Add with the negated value, so SubPopularity(p, 5) does the same as
    /// AddPopularity(p, -5).
    /// </summary>
    public void AddPopularity(int party, int value) { gameState.regions[region_id].class_support[population_id].Add(party, value); }
    public void SubPopularity (int party, int value) { gameState.regions[region_id].class_support[population_id].Add(party, -value); }

    /// <summary>
    /// Working population changes go through the region's own add/sub methods, while popularity
    /// edits class_support directly.
    /// </summary>
    public void AddWorkingPopulation(int value) { gameState.regions[region_id].addWorkingPopulation(population_id, value); }
    public void SubWorkingPopulation (int value) { gameState.regions[region_id].subWorkingPopulation(population_id, value); }
}
public class RegionModel
{
    private int region_id;
    private GameState gameState;
    public PopulationModel LowerClass;
    public PopulationModel MediumClass;
    public PopulationModel HightClass;

    public RegionModel (int region_id, GameState gameState)
    {
        this.region_id = region_id;
        this.gameState = gameState;
        // Ids 0, 1 and 2 are used as the lower, medium and high class indexes into the region's
        // per-class data.
        LowerClass = new PopulationModel(0, region_id, gameState);
        MediumClass = new PopulationModel(1, region_id, gameState);
        HightClass = new PopulationModel(2, region_id, gameState);
    }

}
public class Parties
{
    public PartyModel Fascist;
    public PartyModel Conservative;
    public PartyModel Liberal;
    public PartyModel SocDem;
    public PartyModel Socialist;
    public PartyModel Nationalist;
    public PartyModel Communist;
    public PartyModel Player;
    private GameState gameState;

    public Parties (int player, GameState gameState)
    {
        this.gameState = gameState;
        // The ids 0 to 6 fix the party order that SetPlayer relies on when it casts a Party value
        // to int.
        Fascist = new PartyModel (0, gameState);
        Conservative = new PartyModel (1, gameState);
        Liberal = new PartyModel (2, gameState);
        SocDem = new PartyModel (3, gameState);
        Socialist = new PartyModel (4, gameState);
        Nationalist = new PartyModel (5, gameState);
        Communist = new PartyModel (6, gameState);
        // Player is a separate wrapper over an existing id. With player 2 it reads and writes the
        // same stored data as Liberal.
        Player = new PartyModel (player, gameState);
    }
    /// <summary>
    /// Only the Player wrapper is replaced, and gameState.party is updated to match. The named
    /// party fields keep their own ids.
    /// </summary>
    public void SetPlayer(Party party) {
        Player = new PartyModel((int)party, gameState);
        gameState.party = party;
    }
}
