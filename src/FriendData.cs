/*
 * Plain holder for a friend's name, VIP level and level.
 */
using System;

public class FriendData
{
    public FriendData()
    {
    }
    public String Name { get; set; }

    public int VipLevel { get; set; }

    public int Level { get; set; }
}
