// Opens two signed-in browsers' dashboards in a headless DOM (jsdom) that runs the page's own scripts against
// the site, signs the second one out from its page, and prints as JSON what each page's online list showed.
// node Dashboard.js <site> <cookie A> <email A> <cookie B> <email B>
const { JSDOM, CookieJar, VirtualConsole } = require("jsdom");
const [site, cookieA, emailA, cookieB, emailB] = process.argv.slice(2);

function open(cookie) {
  const jar = new CookieJar();
  jar.setCookieSync(cookie, site);
  // jsdom does not navigate: the page's move to the sign-in page is all it leaves out.
  const console = new VirtualConsole().on("jsdomError", e => /navigation/.test(e.message) || process.stderr.write(e.message + "\n"));
  return JSDOM.fromURL(site + "/Home/DashBoard", { cookieJar: jar, runScripts: "dangerously", resources: "usable", virtualConsole: console });
}
const shows = dom => ({
  count: dom.window.document.getElementById("onlineCount").textContent,
  users: [...dom.window.document.querySelectorAll("#onlineUsers li")].map(li => li.textContent.trim())
});
const lists = (dom, email) => shows(dom).users.some(user => user.includes(email));
const counted = dom => shows(dom).count === String(shows(dom).users.length);
async function until(test) {
  for (let i = 0; i < 150 && !test(); i++) await new Promise(resolve => setTimeout(resolve, 100));
}

(async () => {
  const a = await open(cookieA), b = await open(cookieB);
  await until(() => lists(a, emailB) && lists(b, emailA) && counted(a) && counted(b));
  const before = { a: shows(a), b: shows(b) };
  b.window.document.getElementById("signOut").click();
  await until(() => !lists(a, emailB) && counted(a));
  console.log(JSON.stringify({ before, after: shows(a) }));
  process.exit(0);
})();
