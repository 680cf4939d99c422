action door_open()
{
}

action chest_loot()
{
}
