/*
 * Handler signature for button-press events carrying JaNeeEventArgs, as clsQuestion's KnopGedrukt
 * uses.
 */
namespace TowersOfSeldenia
{
    public delegate void KnopGedruktDel(object sender, JaNeeEventArgs e);
}
