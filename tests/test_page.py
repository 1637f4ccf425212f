import html, os, re, shutil, signal, subprocess, time

import pytest, requests

URL = "http://127.0.0.1:8080/managepplorder.aspx"
DATA = "insert into Category_TBL values (1,'Fruit'),(2,'Tools');" \
    "insert into SubCat_TBL values (1,1,'Apple',3),(2,1,'Pear',1),(3,1,'Plum',2),(4,2,'Saw',1);"


@pytest.fixture(scope="module", autouse=True)
def server(tmp_path_factory):
    site = tmp_path_factory.mktemp("site") / "src"
    shutil.copytree("src", site, ignore=shutil.ignore_patterns("App_Data"))
    run = subprocess.Popen(["make", "run", f"SITE={site}"], start_new_session=True)
    for _ in range(60):
        try:
            requests.get(URL)
            yield subprocess.run(["sqlite3", site / "App_Data/obde.db", DATA], check=True)
            break
        except OSError:
            time.sleep(1)
    os.killpg(run.pid, signal.SIGTERM)


def choose(category, admin=requests):
    page = html.unescape(admin.get(URL).text)
    fields = dict(re.findall(r'name="(__\w+)" id="\w+" value="([^"]*)"', page))
    fields["__EVENTTARGET"] = re.search(r"\('([^']+)',''\)\">%s<" % category, page)[1]
    return re.findall(r"<td>(\w+)</td><td>(\d+)</td>\s*</tr>", admin.post(URL, fields).text)


def test_lists_every_category():
    assert re.findall(r"\)\">(\w+)</a>", requests.get(URL).text) == ["Fruit", "Tools"]


def test_choosing_a_category_shows_its_subcategories_by_swap_id():
    assert choose("Fruit") == [("Pear", "1"), ("Plum", "2"), ("Apple", "3")]


def test_reorder_saves_the_places_within_the_chosen_category():
    admin = requests.Session()
    choose("Fruit", admin)
    choose("Tools")
    admin.post(URL + "/GridViewReorders", json={"Reorder": "1||4|3|2"})
    assert choose("Fruit") == [("Apple", "1"), ("Plum", "4"), ("Pear", "5")]
    assert choose("Tools") == [("Saw", "1")]
