namespace microbus
{
}
